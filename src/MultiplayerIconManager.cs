/*
 * For the local player's own object, subscribes its chat icon to the waypoint HUD and activates
 * its waypoint. It listens for chat messages while enabled. When a message from this object's
 * owner arrives, the icon is taken off the HUD and put back.
 */
using UnityEngine;
using ExitGames.Client.Photon;

public class MultiplayerIconManager : Photon.MonoBehaviour 
{
	
	private Waypoint _waypoint;
	
	private void OnEnable() 
	{
		NotificationCenter.defaultCenter.AddObserver( this, "ReceiveChatMessage" );
		
		if( photonView.isMine )
		{
			WaypointMarkerHUD.instance.Subscribe( GetComponent<Multiplayer_ChatIcon>() );
			
			_waypoint = GetComponent<Waypoint>();
			
			_waypoint.Activate();
		}
	}
	
	private void OnDisable() 
	{
		NotificationCenter.defaultCenter.RemoveObserver( this );
		
		// Only the local player's object caches a waypoint, so other objects skip this.
		if( _waypoint != null )
			_waypoint.Deactivate();
	}
	
	private void ReceiveChatMessage( MultiplayerSendChatMessage message )
	{
		if( photonView.owner == message.photonPlayer )
		{
			// Subscribe does not check for duplicates: the icon is taken off first, so it is listed once.
			WaypointMarkerHUD.instance.Unsubscribe( GetComponent<Multiplayer_ChatIcon>() );
			// Re-adding also moves the icon to the end of the HUD's list, so it is drawn after the
			// others.
			WaypointMarkerHUD.instance.Subscribe( GetComponent<Multiplayer_ChatIcon>() );
		}
	}
}
