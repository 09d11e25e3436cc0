/*
 * Draws a player's HUD icon, swapping the marker for a chat icon for five seconds after that
 * player sends a chat message. It listens for chat notifications while enabled and restarts the
 * timer on each one from its owner. WaypointMarkerHUD calls Draw, which draws a centred icon when
 * the position is in view and an edge icon otherwise.
 */
using UnityEngine;
using ExitGames.Client.Photon;
using System.Collections.Generic;

public class Multiplayer_ChatIcon : Photon.MonoBehaviour, IWaypointGraphic
{
	private const float SHOW_CHAT_DURATION = 5;
	
	private Camera _cam;
	private Transform _camTrans;
	private Transform _trans;
	
	public float playerHeightOffset = 2.4f;
	
	public GUIStyleAsset iconStyle;
	public Texture2D chatIcon;
	public Texture2D markerIcon;
	public float widthOffset = 0;
	
	private bool isChatting = false;
	
	private void Awake()
	{
		// DrawOffScreen changes the style: each icon changes its own copy, not the shared asset.
		iconStyle = Instantiate( iconStyle ) as GUIStyleAsset;
		iconStyle.guiStyle = new GUIStyle( iconStyle.guiStyle );
	}
	
	private void OnEnable()
	{
		NotificationCenter.defaultCenter.AddObserver( this, "ReceiveChatMessage" );
	}
	
	private void OnDisable()
	{
		NotificationCenter.defaultCenter.RemoveObserver( this );
	}
	
	private void ReceiveChatMessage( MultiplayerSendChatMessage message )
	{
		if( message.photonPlayer == photonView.owner )
		{
			// A second message while the timer is running restarts it.
			StopCoroutine( "ShowChatTimer" );
			// The coroutine is started by name so that StopCoroutine by name can find it.
			StartCoroutine( "ShowChatTimer" );
		}
	}
	
	public void Draw()
	{
		Vector3 viewPosition = Camera.main.WorldToViewportPoint(transform.position);
		
		// In view means viewport x and y strictly between 0 and 1 and z > 0. Example: (0.5, 0.5,
		// -3) is behind the camera and goes to DrawOffScreen.
		if( viewPosition.x > 0 && viewPosition.x < 1 && viewPosition.y > 0 && viewPosition.y < 1 && viewPosition.z > 0 )
		{
			DrawOnScreen();
		}
		else
		{
			DrawOffScreen();
		}
	}
	
	private void DrawOnScreen()
	{
		Texture2D tex = isChatting ? chatIcon : markerIcon;
		// The window is placed at the position's screen point and sized from the texture.
		new GuiWindow( WindowPositions.PositionInfo( transform.position, new Vector2( tex.width, tex.height ) ), iconStyle.guiStyle ).DrawCentered( delegate 
		{
			GUILayout.Label( tex );
		});
	}
	
	private void DrawOffScreen()
	{
		// The icon's own copy of the style is changed, so its background and width stay set after
		// this call.
		iconStyle.guiStyle.normal.background = isChatting ? chatIcon : markerIcon;
		iconStyle.Width = isChatting ? chatIcon.width : markerIcon.width;
		iconStyle.ResetSize();
		
		// The size comes from the style just set, and widthOffset is passed on to the edge
		// placement.
		Settings.Window pos = WindowPositions.WaypointPositionInfo( transform.position, new Vector2( iconStyle.Width, iconStyle.Height ), widthOffset );
		
		new GuiWindow( pos, iconStyle.guiStyle ).Draw( delegate 
		{
		} );
	}
	
	private System.Collections.IEnumerator ShowChatTimer()
	{
		isChatting = true;
		yield return new WaitForSeconds( SHOW_CHAT_DURATION );
		isChatting = false;
	}
}
