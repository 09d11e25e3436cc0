using UnityEngine;

/// <summary>
/// Simple screen that displays a text line explaining that the game is in "Free Flight Mode"
/// since the game has already finished
/// </summary>
public class MultiplayerJoinAfterObjectiveCompleteScreen : MonoBehaviour
{
	public GUIStyleAsset objectiveTitleText;
	public GUIStyleAsset objectiveDescText;
	public GUIStyleAsset rankingTable;
	public Texture2D rankingBarEmpty;
	public Texture2D doneCheck;
	public GUIStyleAsset rankingPlayerHighlightBackground;
	public GUIStyleAsset genericButton;
	public Texture2D background;
	public Texture2D rankingSeparator;
	public Texture2D photoFrame;
	public GUIStyleAsset tableText;
	public Texture2D overlay;
	public Texture2D rankingBarFull;
	public GUIStyleAsset rankingTitle;
	private Texture2D defaultUserIcon;
	public Texture2D firstPlaceAward;
	public Texture2D secondPlaceAward;
	public Texture2D thirdPlaceAward;
	public GUIStyleAsset counterText;

	private void Awake()
	{
	}

	/// <summary>
	/// Draw a screen with the text "Game In Free Flight Mode" in it
	/// </summary>
	private void OnGUI()
	{	
	}
}
