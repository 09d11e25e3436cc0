using UnityEngine;

/// <summary>
/// Synchronized timer
/// </summary>
public class MultiplayerGameTimer : Photon.MonoBehaviour
{
	/// <summary>
	/// Start and finish times of the round, as set by StartTimer and synced through the SetTimer
	/// RPC.
	/// </summary>
	private double gameStartedTime;
	private double gameFinishedTime;

	/// <summary>
	/// Start a synchronized timer
	/// </summary>
	/// <param name="gameDuration">The length of the timer</param>
	public void StartTimer(double gameDuration)
	{	
	}

	/// <summary>
	/// Syncs timer settings across all connected players
	/// </summary>
	[RPC]
	private void SetTimer(double startTime, double finishedTime)
	{	
	}
	
	/// <summary>
	/// Called when a new player joins the room
	/// </summary>
	/// <param name="player">The player joining our room</param>
	private void OnPhotonPlayerConnected(PhotonPlayer player)
	{
	}
	
	/// <summary>
	/// Syncs the timer to all locally connected players, including the owner
	/// </summary>
	public void SyncTimer()
	{
	}

	/// <summary>
	/// Syncs the timer to a specific player
	/// </summary>
	/// <param name="player">Target player</param>
	public void SyncTimer(PhotonPlayer player)
	{
	}

}
