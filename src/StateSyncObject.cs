using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Synchronizes new player joins with global game state
/// </summary>
public class StateSyncObject : Photon.MonoBehaviour
{
	private GameCartridgeShelf gameShelf;

	private string state;
	private int gameCartridge;

	private UnitySerializer serializer;
	
	private List<int> playerRanking;
	private List<PlayerScore> playerScores;
	
	/// <summary>
	/// Register all state change-related Notifiers
	/// </summary>
	private void Awake()
	{
		// One serializer is kept per object and cleared in OnDestroy.
		serializer = new UnitySerializer();
		gameShelf = GetComponent<GameCartridgeShelf>();
		// playerScores is the same list held by the attached MultiplayerScoreData, so changes made
		// through either one show up in both.
		playerScores = gameObject.GetComponent<MultiplayerScoreData>().score;
	}
	private void OnDestroy()
	{
		serializer.Clear();
	}

	/// <summary>
	/// API for changing the MultiplayerGameState [masterclient only]
	/// </summary>
	public string State
	{
		set
		{
			state = value;
			// Tell all clients the new state
			photonView.RPC("SetState", PhotonTargets.All, value);
		}
	}

	/// <summary>
	/// Handles state change requests and exposes a public method to share state across all clients and future clients
	/// </summary>
	/// <param name="change">A reference to the new game state</param> 
	private void RequestStateChange(MultiplayerRequestStateChange change)
	{
	}
	
	/// <summary>
	/// Assigned to each client and being updated through
	/// room property changes and locally overridden when requested
	/// </summary>
	/// <param name="newState">The game state</param>
	[RPC]
	private void SetState(string newState)
	{
		state = newState;
	}

	/// <summary>
	/// API for game cartridge [masteclient only]
	/// </summary>
	public int GameCartridge
	{
		set
		{
			// Valid indices run from 0 to CartridgeCount - 1; anything outside that range is
			// logged and dropped without sending an RPC.
			if (value > -1 && value < gameShelf.CartridgeCount)
			{
				gameCartridge = value;
				// Tell all clients a new cartridge is being set
				photonView.RPC("SetGameCartridge", PhotonTargets.AllBuffered, value);
			}
			else
			{
				Debug.LogError("Cartridge index out-of-bounds for current GameCartridgeShelf");
			}
		}
	}

	/// <summary>
	/// Handles cartridge change requests and exposes public method to set cartridge across all clients and future cartridges
	/// </summary>
	/// <param name="change"></param>
	private void RequestGameCartridgeChange(MultiplayerRequestCartridgeChange change)
	{
		// Through the setter, which checks the ID against the shelf's range before storing and
		// broadcasting it.
		GameCartridge = change.ID;
	}

	/// <summary>
	/// Assigned to each client and being updated through
	/// room property changes and locally overridden when requested
	/// </summary>
	/// <param name="newGameCartridge">The index of the new cartridge</param>
	[RPC]
	private void SetGameCartridge(int newGameCartridge)
	{
		gameCartridge = newGameCartridge;
	}

	/// <summary>
	/// API for player scores [masteclient only]
	/// </summary>
	public List<PlayerScore> PlayerScores
	{
		set
		{
			if (!PhotonNetwork.isMasterClient)
				return;
			// Each score goes to every player, this one too: SetPlayerScoreRpc adds or replaces it
			foreach (PlayerScore playerScore in value)
				foreach (PhotonPlayer player in PhotonNetwork.playerList)
					SyncPlayerScores(playerScore, player);
		}
	}

	/// <summary>
	/// Handles score change requests and exposes public method to share score across all clients and future cartridges
	/// </summary>
	/// <param name="change">Contains: ownerId, timestamp, score, additive</param>
	public void RequestScoreChange(MultiplayerRequestScoreChange change)
	{
		ChangeScore(change.OwnerId, change.Score, change.TimeStamp, change.Additive);
	}

	/// <summary>
	/// Updates score values across all game objects
	/// </summary>
	/// <param name="ownerId">The index of the updating player</param>
	/// <param name="score">The score</param>
	/// <param name="timeStamp">The relative time scored</param>
	/// <param name="additive">Whether or not to add to an existing score</param>
	private void ChangeScore(int ownerId, int score, double timeStamp, bool additive)
	{
		// Added after the player's earlier scores, or replacing them
		PlayerScore playerScore = new PlayerScore(ownerId);
		int index = playerScores.FindIndex(s => s.OwnerId == ownerId);
		if (additive && index >= 0)
			playerScore = new PlayerScore(ownerId, new List<int>(playerScores[index].Score), new List<double>(playerScores[index].TimeStamps));
		playerScore.Score.Add(score);
		playerScore.TimeStamps.Add(timeStamp);
		PlayerScores = new List<PlayerScore> { playerScore };
	}

	/// <summary>
	/// Update the portable clientside PlayerScore per player
	/// </summary>
	/// <param name="ownerId">The player id whose score to update</param>
	/// <param name="byteScores">A new byte[] score that came in from ChangeScore</param>
	[RPC]
	private void SetPlayerScoreRpc(int ownerId, byte[] byteScores)
	{
		UnitySerializer reader = new UnitySerializer(byteScores);
		int count = reader.DeserializeInt();
		List<int> score = new List<int>();
		List<double> timeStamps = new List<double>();
		for (int i = 0; i < count; i++)
		{
			score.Add(reader.DeserializeInt());
			timeStamps.Add(reader.DeserializeDouble());
		}
		int index = playerScores.FindIndex(s => s.OwnerId == ownerId);
		if (index < 0)
			playerScores.Add(new PlayerScore(ownerId, score, timeStamps));
		else
			playerScores[index] = new PlayerScore(ownerId, score, timeStamps);
	}

	/// <summary>
	/// Update all players with all scores once a new player joins the room
	/// </summary>
	private void SyncAllPlayerScores(PhotonPlayer player)
	{
		foreach (PlayerScore playerScore in playerScores)
			SyncPlayerScores(playerScore, player);
	}

	/// <summary>
	/// Sync a specific players score to all connected players
	/// </summary>
	private void SyncPlayerScores(PlayerScore playerScore, PhotonPlayer player)
	{
		// Count first, then each score with its time stamp
		serializer.Clear();
		serializer.Serialize(playerScore.Score.Count);
		for (int i = 0; i < playerScore.Score.Count; i++)
		{
			serializer.Serialize(playerScore.Score[i]);
			serializer.Serialize(playerScore.TimeStamps[i]);
		}
		photonView.RPC("SetPlayerScoreRpc", player, playerScore.OwnerId, serializer.ByteArray);
	}

	/// <summary>
	/// Remove unused players
	/// </summary>
	/// <param name="scoresRef">Reference to the playerScores used at startup</param>
	private void StripUnusedPlayers(List<PlayerScore> scoresRef)
	{
	}

	/// <summary>
	/// Send stored room property state to the new player
	/// </summary>
	/// <param name="player">Newly connected player</param>
	public void OnPhotonPlayerConnected(PhotonPlayer player)
	{
		// Each newly joined player is sent the current state, cartridge and scores.
		SyncDataWithPlayer(player);
	}

	/// <summary>
	/// Synchronize current data with new player
	/// </summary>
	/// <param name="player">The new player</param>
	private void SyncDataWithPlayer(PhotonPlayer player)
	{
		// The master client holds the state every player follows
		if (!PhotonNetwork.isMasterClient)
			return;
		photonView.RPC("SetState", player, state);
		photonView.RPC("SetGameCartridge", player, gameCartridge);
		SyncAllPlayerScores(player);
	}

}
