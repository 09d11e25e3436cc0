using System.Linq;
using UnityEngine;

/// <summary>
/// A script that listens to game events for triggering sound effects
/// </summary>
public class MultiplayerSoundTrigger : MonoBehaviour 
{
	/// <summary>
	/// Cached sound manager that the message handlers below play their effects through.
	/// </summary>
	private SoundEffectsManager _sound;

	/// <summary>
	/// Subscribe to events early to ensure all events are received before they're dispatched
	/// </summary>
	private void Awake ()
	{
	}

	private void OnDestroy()
	{
	}

	/// <summary>
	/// Register the sound of a new text message
	/// </summary>
	/// <param name="message">Unneeded message sent from <see cref="ChatScreen"/></param>
	private void ReceivedChatMessage(MultiplayerSendChatMessage message)
	{
		
	}

	/// <summary>
	/// Register the sound of oxygen being refilled
	/// </summary>
	/// <param name="message">Unneeded message sent from <see cref="Oxygen"/></param>
	private void OxygenRefilled(MultiplayerOxygenRefilled message)
	{
		
	}

	/// <summary>
	/// Register a score update sound
	/// </summary>
	private void PlayerScored(MultiplayerPlayerScored message)
	{
		
	}

	/// <summary>
	/// Register the sounds of a player joining a session
	/// </summary>
	/// <param name="player">Unused argument sent from <see cref="MultiplayerManager"/></param>
	public void OnPhotonPlayerConnected(PhotonPlayer player)
	{
		
	}

	/// <summary>
	/// Register the sounds of a player leaving a session
	/// </summary>
	/// <param name="player">Unused argument sent from <see cref="MultiplayerManager"/></param>
	public void OnPhotonPlayerDisconnected(PhotonPlayer player)
	{
		
	}
}
