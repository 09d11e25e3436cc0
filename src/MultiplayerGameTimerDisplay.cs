using System.Linq;
using UnityEngine;

/// <summary>
/// Displays a timer we have already synchronized from 
/// a <see cref="MultiplayerGameTimer"/>
/// </summary>
public class MultiplayerGameTimerDisplay : MonoBehaviour
{
	/// <summary>
	/// The style to use for the header text
	/// </summary>
	public GUIStyleAsset headerStyle;

	/// <summary>
	/// The style to use for the timer text
	/// </summary>
	public GUIStyleAsset timerStyle;
	
	/// <summary>
	/// The gradient ramp to use for the timer text, should be levels of red
	/// </summary>
	public Texture2D gradientRamp;

	/// <summary>
	/// A reference to our <see cref="MultiplayerGameTimer"/>
	/// </summary>
	private MultiplayerGameTimer _gameTimer;

	/// <summary>
	/// We have to store individual timer styles, we don't want to
	/// overwrite anything in the <see cref="GUIStyleAsset"/>.
	/// </summary>
	private GUIStyle _minuteStyle;

	/// <summary>
	/// We have to store individual timer styles, we don't want to
	/// overwrite anything in the <see cref="GUIStyleAsset"/>.
	/// </summary>
	private GUIStyle _colonStyle;

	/// <summary>
	/// We have to store individual timer styles, we don't want to
	/// overwrite anything in the <see cref="GUIStyleAsset"/>.
	/// </summary>
	private GUIStyle _secondStyle;
	
	private void OnGUI()
	{
		
	}
}
