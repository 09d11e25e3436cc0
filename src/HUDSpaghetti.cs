using UnityEngine;

/// <summary>
/// The mission's HUD; Init shows it again from its start.
/// </summary>
public class HUDSpaghetti : MonoBehaviour
{
	public void Init()
	{
		gameObject.SetActive(true);
		enabled = true;
	}
}
