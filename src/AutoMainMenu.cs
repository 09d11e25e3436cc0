using UnityEngine;

/// <summary>
/// The in-level menu whose start button takes the player back to the start of the level.
/// </summary>
public class AutoMainMenu : MonoBehaviour
{
	public static AutoMainMenu instance { get; private set; }

	public UnityEngine.UI.Button startButton;

	private void Awake()
	{
		instance = this;
	}
}
