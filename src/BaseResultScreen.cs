using ExitGames.Client.Photon;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Base class for Results and NewRoom
/// </summary>
public class BaseResultScreen : MultiplayerStateNode
{
	/// <summary>
	/// Seconds to wait on Results until any given player will return to MainMenu
	/// </summary>
	[SerializeField]
	private double defaultWaitTime;

	/// <summary>
	/// Seconds to wait when all players have clicked "Return To MainMenu".  
	/// When multiple players choose to stay in the room, only <see cref="defaultWaitTime"/> will be applied.
	/// </summary>
	[SerializeField]
	private double allPlayersReadyWaitTime;

	/// <summary>
	/// Synced list of which player IDs are ready to leave the room
	/// </summary>	
	protected Dictionary<int, bool> playerReadyDictionary;
	
	/// <summary>
	/// Represents the end of our timer (uses local time also)
	/// </summary>
	private double targetEndTime;
	
	/// <summary>
	/// True when all players have clicked the Ready button
	/// </summary>
	private bool allPlayersReady;
	
	/// <summary>
	/// Change this to enable or disable whether the app verifies at least two players are in the room
	/// </summary>
	private bool CAN_PLAY_ALONE;
	
	/// <summary>
	/// Initialization, call this at your earliest convenience
	/// </summary>
	protected override void Initialize()
	{
	}
	
	/// <summary>
	/// Start the countdown timer, called only when in a networked game
	/// </summary>
	protected override void Activate()
	{
	}
	
	/// <summary>
	/// Clear previous game state and leave the room whether there are other players, not
	/// fail safe, but still an issue if any player queries it immediately after this Deactivation
	/// </summary>
	protected override void Deactivate()
	{
	}

	/// <summary>
	/// Both NewRoom and Results act as countdown timers, executing a switch to MainMenu
	/// after the countdown elapses; override this to synchronize prizes or rewards per player
	/// </summary>
	protected override void UpdateClient()
	{
	}
	
	/// <summary>
	/// Runs every frame for master client until countdown reaches 0
	/// </summary>
	protected override void UpdateMasterClient()
	{	
	}
	
	/// <summary>
	/// Verify at least one player is in the room at all times
	/// </summary>
	void OnGUI()
	{
		// The check below only runs when playing alone is not allowed and nobody else is in the
		// room.
		if (CAN_PLAY_ALONE || PhotonNetwork.otherPlayers.Length > 0)
			return;
		

	}
	
	/// <summary>
	/// Refresh the list, add any new connected players and remove any that aren't
	/// </summary>
	private void RefreshPlayerReadyDictionary()
	{
	}
	
	/// <summary>
	/// Loops over all connected players to see if everyone is ready
	/// </summary>
	private void CheckAllPlayersReady()
	{
	}
	
	/// <summary>
	/// Callable by subclasses to call the RPC
	/// </summary>
	protected void SyncDefaultTimer()
	{
	}
	/// <summary>
	/// Callable by subclasses to call the RPC
	/// </summary>
	protected void SyncPlayersReadyTimer()
	{
	}
	
	/// <summary>
	/// Called by the button click, mark our player ready
	/// </summary>
	protected void MarkThisPlayerAsReady()
	{	
	}
	
	/// <summary>
	/// RPC for marking a player ready, called locally too since
	/// we don't use RPCTargets.All for this
	/// </summary>
	/// <param name="id">Player ID to mark Ready</param>
	[RPC]
	protected void MarkAsReady(int id)
	{
	}
	
	/// <summary>
	/// RPC for setting the timer
	/// </summary>
	/// <param name="time">New timer value, can range from defaultWaitTime to allPlayersReadyWaitTime </param>
	[RPC]
	protected void SyncTimer(double time)
	{
	}
	
	/// <summary>
	/// Override to react to player joined event.
	/// </summary>
	/// <param name="player">The player who joined.</param>
	protected virtual void OnPhotonPlayerConnected(PhotonPlayer player)
	{
	}
	/// <summary>
	/// Override to react to player joined left.
	/// </summary>
	/// <param name="player">The player who left.</param>
	protected virtual void OnPhotonPlayerDisconnected(PhotonPlayer player)
	{
	}
	
}
