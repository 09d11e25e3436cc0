using UnityEngine;

/// <summary>
/// Displays the current ranking (out of the total number of players)
/// </summary>
public class MultiplayerGamePlaceDisplay : MonoBehaviour
{
	/// <summary>
	/// The style to use for the header text
	/// </summary>
	public GUIStyleAsset headerStyle;

	/// <summary>
	/// The style to use for the rank text
	/// </summary>
	public GUIStyleAsset placeStyle;
	
	/// <summary>
	/// The color ramp to use for colorizing the text based on rank (9th place is pretty bad,
	/// 1st place is pretty awesome)
	/// </summary>
	public Texture2D gradientRamp;

	/// <summary>
	/// The place string, i.e. 1st, 2nd, 3rd, etc.
	/// </summary>
	private string placeString;

	/// <summary>
	/// A reference to our <see cref="MultiplayerGamePlace"/>
	/// </summary>
	private MultiplayerGamePlace _gamePlace;
	
	private void OnGUI()
	{	
	}
}
