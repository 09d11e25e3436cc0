using UnityEngine;

/// <summary>
/// Displays an in-game scoreboard representing the current game progress 
/// </summary>
public class MultiplayerScoreProgressDisplay : MonoBehaviour
{
	/// <summary>
	/// The numerator in the string, e.g. 3 in fractional representation
	/// </summary>
	[SerializeField]
	private string headerText;
	
	/// <summary>
	/// The denominator in the string, e.g. 4 in fractional representation
	/// </summary>
	[SerializeField]
	private string progressText;
	
	/// <summary>
	/// The style name for <see cref="headerText"/>
	/// </summary>
	[SerializeField]
	private GUIStyleAsset headerStyle;

	/// <summary>
	/// The style name for the numeric representations
	/// </summary>
	[SerializeField]
	private GUIStyleAsset counterStyle;
	
	/// <summary>
	/// A red -> green gradient 960x64px (denominator) to be used for colorizing the scoreProgress indicator
	/// </summary>
	[SerializeField]
	private Texture2D gradientRamp;

	/// <summary>
	/// Local reference to the attached <see cref="MultiplayerScoreProgress"/> component 
	/// </summary>
	private MultiplayerScoreProgress _scoreProgressComponent;
	
	/// <summary>
	/// Displays the current game progress 
	/// </summary>
	private void OnGUI()
	{	
	}
}
