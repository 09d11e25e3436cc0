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
		textToDisplay = Localizer.Localize("Multiplayer Message - Complete - Game Is Free Flight");
		// The same text is sent twice in a row to the player UI.
		playerObject.GetComponent<AstronautInputController>().playerUI.NotifyGetText(textToDisplay);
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
