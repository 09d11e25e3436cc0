using UnityEngine;
using ExitGames.Client.Photon;

/// <summary>
/// Reacts to and passes state change requests on Briefing Screen
/// </summary>
public class Briefing : MultiplayerStateNode
{
	private Notifiers _notifiers;

	private CameraControl _control;

	// Any extra time to display Briefing over the amount it actually takes to read the text
	[SerializeField]
	private double DisplayBriefingTime;
	
	/// <summary>
	/// Gameplay Camera
	/// </summary>
	[SerializeField]
	private CameraScript cameraScript;
	
	/// <summary>
	/// Local time at which the briefing ends, as set through the SetTimer RPC.
	/// </summary>
	private double completedTime;

	private string objective;
	private string description;
	
	/// <summary>
	/// Register all state change-related Notifiers
	/// </summary>
	protected override void Awake()
	{
	}
	private void OnDestroy()
	{
	}

	/// <summary>
	/// Synchronize new teams being assigned
	/// </summary>
	/// <param name="change">Contains the new team list</param>
	private void CartridgeChanged(MultiplayerCartridgeChanged change)
	{
	}

	/// <summary>
	/// Called on all players locally once 'Start' or its equivalent method is invoked by the masterclient
	/// </summary>
	protected override void Activate()
	{
	}
	
	/// <summary>
	/// Optional method to call - make sure false positives for a screen are disabled on a 
	/// state change (and the chosen implementation will not do this automatically for you)
	/// </summary>
	protected override void Deactivate()
	{
	}

	/// <summary>
	/// Synced at first as any given player's timer expires; each player has their own local timer
	/// initialized by the masterclient
	/// </summary>
	protected override void UpdateClient()
	{
	}

	/// <summary>
	/// Synced per game as masterclient's timer; begins timer get/set chain to release all users following any
	/// Briefing timer setup
	/// </summary>
	protected override void UpdateMasterClient()
	{
	}

	/// <summary>
	/// Called on masterclient if this is a new game, sets a timer 
	/// before the game starts for all clients
	/// </summary>
	private void StartTimer()
	{
	}

	/// <summary>
	/// RPC, Sets the timer
	/// </summary>
	/// <param name="time">The total time players will see the briefing screen</param>
	[RPC]
	private void SetTimer(double time)
	{
	}

	/// <summary>
	/// Handles syncing timer and state with new player
	/// </summary>
	private void OnPhotonPlayerConnected(PhotonPlayer player)
	{
	}
}
