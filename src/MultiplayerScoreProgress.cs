using System;
using UnityEngine;

/// <summary>
/// Holds score progress RPCs and wraps all score values for transmission
/// </summary>
[RequireComponent(typeof(PhotonView))]
public class MultiplayerScoreProgress : Photon.MonoBehaviour
{
	/// <summary>
	/// The header for this ScoreProgress scoreboard
	/// </summary>
	public string Header { get; private set; }
	
	/// <summary>
	/// The total number of available Score this round
	/// </summary>
	public int Total { get; private set; }
	
	/// <summary>
	/// The progress of the current player
	/// </summary>
	public int Progress { get; private set; }

	/// <summary>
	/// Called by objective masters to submit a new score to be added to the existing scoreboard
	/// </summary>
	/// <param name="header">Any string describing this scoreboard</param>
	/// <param name="total">The total amount of Score for every player</param>
	/// <param name="progress">The current progress of all players</param>
	public void SetScore(string header, int total, int progress)
	{
	}

	/// <summary>
	/// Adds to the current player's score
	/// </summary>
	/// <param name="amount"></param>
	public void AddScore(int amount)
	{
	}

	/// <summary>
	/// Called every time the score changes in any way, will also update new players with current scores
	/// </summary>
	/// <param name="player">Optional player to submit to; otherwise defaults to sending to all players</param>
	private void SyncScore(PhotonPlayer player = null)
	{
	}

	/// <summary>
	/// Updates the synchronized score json 
	/// </summary>
	/// <param name="header">Any string describing this scoreboard</param>
	/// <param name="total">The total amount of Score for every player</param>
	/// <param name="progress">The current progress of all players</param>
	[RPC]
	private void ReceiveScoreProgress(string header, int total, int progress)
	{
	}

	/// <summary>
	/// Called when a new player joins the room
	/// </summary>
	/// <param name="player">The player joining our room</param>
	private void OnPhotonPlayerConnected(PhotonPlayer player)
	{
	}
}
