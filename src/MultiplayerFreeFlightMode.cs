using System.Collections.Generic;
using UnityEngine;

public class MultiplayerFreeFlightMode : MonoBehaviour
{

	[SerializeField]
	private Transform spawnPoint;

	[SerializeField]
	private GameObject playerObjectPrefab;
	private GameObject playerObject;	

	[SerializeField]
	private MonoBehaviour pauseScreen;

	private string textToDisplay;

	/// <summary>
	/// The astronauts of the other players, by the player who spawned them (see SetPlayerObject).
	/// </summary>
	private Dictionary<PhotonPlayer, GameObject> otherPlayerObjects = new Dictionary<PhotonPlayer, GameObject>();
	
	private bool didAllPlayersLeave;
	private bool freeFlightEnabled;
	public bool FreeFlightEnabled
	{
		set { freeFlightEnabled = value; }
	}
	
	/// <summary>
	/// Runs every time the component is enabled; the null check in EnableFreeFlight keeps a
	/// re-enable from spawning a second astronaut.
	/// </summary>
	void OnEnable()
	{
		EnableFreeFlight();
	}

	private void EnableFreeFlight()
	{
		// A non-null playerObject marks free flight as already on, so this method only ever spawns
		// one astronaut per enable cycle.
		if(playerObject != null) return; // we're already enabled
		// Spawn astronaut 
		playerObject = PhotonNetwork.Instantiate(playerObjectPrefab.name, spawnPoint.position, spawnPoint.rotation, 0);
		// The tag is set after the network spawn, so it only changes this client's instance of the
		// astronaut.
		playerObject.tag = "Astronaut";
		// Tell all other masters that this player object is available
		if(!PhotonNetwork.offlineMode)
			PhotonView.Get(this).RPC("SetPlayerObject", PhotonTargets.OthersBuffered, playerObject.GetComponent<PhotonView>().viewID);
		
		// Show the screen indicating to the players that we're in freeflight mode
		textToDisplay = Localization.Get("Multiplayer Message - Complete - Game Is Free Flight");
		playerObject.GetComponent<AstronautInputController>().playerUI.NotifyGetText(textToDisplay);
		// Make sure that EV Navigation is disabled for this mode
		pauseScreen.enabled = false;
		MarkerManager.SetEnableEVNavigation(false);
		// Layer 0 and a culling mask of -1 (every bit set) make the main camera render every
		// layer, the astronaut included.
		playerObject.layer = 0;
		Camera.main.cullingMask = -1;
	}

	private void DisableFreeFlight()
	{
		// A null playerObject marks free flight as already off, so a second call destroys nothing
		// and sends no RPC.
		if(playerObject == null) return; // we're already disabled
		// Destroy this player's astronaut
		PhotonNetwork.Destroy(playerObject);
		// Remove our player object buffered RPC (will cause other masters to null their reference)
		PhotonView.Get(this).RPC("ClearPlayerObject", PhotonTargets.OthersBuffered);
		// Clearing the reference after the destroy lets EnableFreeFlight spawn a fresh astronaut
		// next time.
		playerObject = null;
		// Re-enable EV Navigation functionality
		pauseScreen.enabled = true;
		MarkerManager.SetEnableEVNavigation(true);
	}

	/// <summary>
	/// Another player made its astronaut available.
	/// </summary>
	[RPC]
	private void SetPlayerObject(int viewID, PhotonMessageInfo info)
	{
		PhotonView view = PhotonView.Find(viewID);
		if (view != null)
			otherPlayerObjects[info.sender] = view.gameObject;
	}

	/// <summary>
	/// Another player destroyed its astronaut.
	/// </summary>
	[RPC]
	private void ClearPlayerObject(PhotonMessageInfo info)
	{
		otherPlayerObjects.Remove(info.sender);
	}

	/// <summary>
	/// Sent by the master client to a player who joins while the game is in free flight.
	/// </summary>
	[RPC]
	private void EnableFreeFlightRemotely()
	{
		freeFlightEnabled = true;
		enabled = true;
		EnableFreeFlight();
	}

	/// <summary>
	/// Only the master client tells a newly joined player to enter free flight, and only while
	/// freeFlightEnabled is set; the other clients send nothing.
	/// </summary>
	private void OnPhotonPlayerConnected(PhotonPlayer player)
	{
		if (freeFlightEnabled && PhotonNetwork.isMasterClient)
		{
			PhotonView.Get(this).RPC("EnableFreeFlightRemotely", player);
		}
	}
}
