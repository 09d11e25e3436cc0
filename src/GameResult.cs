/*
 * Draws the mission complete screen on every OnGUI call. It shows an optional background, a
 * layered title, a congratulations line, an optional image and a proceed button. The first press
 * of the button logs an unlock for nextScene and starts a fade into that scene. When refillOxygen
 * is set, each call also refills any Oxygen on the same GameObject.
 */
using UnityEngine;

public class GameResult : InterfaceScreen
{
	public Texture2D backgroundTexture;
	public GUIStyleAsset textButtonStyle;
	public GUIStyleAsset congratulationsStyle;
	public GUIStyleAsset missionCompleteStyle;
	public GUIStyleAsset missionCompleteBgStyle;
	
	public GUIStyleAsset comingSoonStyle;

	public GUIStyleAsset genericButton;
	
	public string nextScene;
	public string playNextGameEvent;
	
	[SerializeField]
	private Texture2D textStyle;
	
	public bool refillOxygen;
	Oxygen _oxygen;
	/// <summary>
	/// Set on the first proceed press, so later presses do nothing.
	/// </summary>
	bool proceeding;
	
	void OnGUI()
	{		
		if( backgroundTexture != null ) {
			GUI.DrawTexture( GridRect(0, 0, 7, 5), backgroundTexture );
		}
		
		// The style colour, size and anchor are set again on every OnGUI call before the labels
		// use them.
		missionCompleteStyle.SetFontColor( new Color(.2f, 0f, .67f ) );
		missionCompleteStyle.SetFontSize( 80 );
		missionCompleteStyle.SetFontAnchor( TextAnchor.MiddleLeft );
		
		missionCompleteBgStyle.SetFontColor( new Color(.7f, .7f, .7f) );
		missionCompleteBgStyle.SetFontSize( 80 );
		missionCompleteBgStyle.SetFontAnchor( TextAnchor.MiddleCenter );
		
		// The same text is drawn twice in the same rect, first with the grey centred style and
		// then with the purple left-anchored style on top.
		GUI.Label(GridRect(0, 0, 7, 1.5f), Localization.Get("youWon"), missionCompleteBgStyle.GetGUIStyle() );
		GUI.Label(GridRect(0, 0, 7, 1.5f), Localization.Get("youWon"), missionCompleteStyle.GetGUIStyle());
		
		congratulationsStyle.SetFontColor( new Color(198f/255f, 242f/255f, 83f/255f) );
		congratulationsStyle.SetFontSize(20);
		GUI.Label(GridRect(3, 1.5f, 1, 0.85f), Localization.Get("congratsMessage"), congratulationsStyle.GetGUIStyle());
		
		// textStyle holds a texture here, drawn only when it is assigned.
		if( textStyle != null ) {
			GUI.DrawTexture( GridRect( 1, 2.5f, 5, 1 ), textStyle );
		}
		
		// GUI.Button is evaluated first, so the button is still drawn after proceeding is set.
		if( GUI.Button(GridRect(3, 4, 1 ,0.5f ), Localization.Get( "proceed" ), textButtonStyle.GetGUIStyle() ) && !proceeding ) {
			// Only the first click counts: the unlock is logged and the fade started once.
			proceeding = true;
			AnalyticsHelper.ContentUnlocked( "Digital Goods", nextScene );
			StartCoroutine( FadeTo(nextScene, "screenOverlay") );
		}
		
		// This runs on every OnGUI call while the flag is set, not only once, and does nothing if
		// this GameObject has no Oxygen.
		if( refillOxygen ) {
			_oxygen = GetComponent<Oxygen>();
			if( _oxygen != null ) {
				_oxygen.OxygenSceneRefill();
			}
		}
	}
}
