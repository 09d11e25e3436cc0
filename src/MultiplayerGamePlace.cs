using UnityEngine;

/// <summary>
/// Represents a single player's place during match play
/// </summary>
public class MultiplayerGamePlace : Photon.MonoBehaviour
{
	/// <summary>
	/// The player's current place
	/// </summary>
	[HideInInspector]
	public int Place;

	// A reference to the StateSyncObject
	private StateSyncObject stateObject;

	private void Awake()
	{	
		
	}
	private void OnDestroy()
	{

	}

	/// <summary>
	/// Called when any score has changed.  Used to
	/// re-calculate this player's place.
	/// </summary>
	/// <param name="message">A message containing (not used) the player's new score</param>
	private void ScoreChanged(MultiplayerScoreChanged message)
	{
		// Only the component on the object named "StateSyncObject" recalculates the place, so
		// other copies ignore score changes.
		if(gameObject.name == "StateSyncObject")
			UpdatePlace();
	}

	/// <summary>
	/// Compares this player's score to others to
	/// determine the player's current place
	/// </summary>
	private void UpdatePlace()
	{

	}

	/// <summary>
	/// Called when a new player joins the game.
	/// </summary>
	/// <param name="player">The player who joined</param>
	private void OnPhotonPlayerConnected(PhotonPlayer player)
	{

	}
}
