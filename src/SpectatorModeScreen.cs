using ExitGames.Client.Photon;
using System;
using System.Collections.Generic;
using UnityEngine;
using Spaghetti;

/// <summary>
/// Lets a player watch the other players' objects through a spectator camera
/// </summary>
public class SpectatorModeScreen : MonoBehaviour, IMultiplayerScreen
{
	/// <summary>
	/// -1 means no player is being followed yet.
	/// </summary>
	private const int INITIAL_FOLLOW_INDEX = -1;

	[SerializeField]
	private CameraScript overviewCamera;
	
	/// <summary>
	/// Range applies only in the inspector; the field is private and not serialized, so the
	/// attribute has no effect here.
	/// </summary>
	[Range(0, 2)]
	private float cameraFadeTime;

	// Whether or not spectator functionality is enabled
	private bool allowSpectating;

	// Whether or not we have asked to spectate
	private bool spectatorEnabled;

	// The player we are currently watching, 0 means other, n... means a specific player
	private int followIndex;

	// The references to the objects we can spectate
	private List<PlayerObjectData> playerObjects;

	// A reference to the current spectator camera
	private Camera spectatorCamera;
	
	// The style for the player list text in the list window
	public GUIStyleAsset spectatorNextStyle;
	
	/// <summary>
	/// A reference to the CameraControl component
	/// </summary>
	private CameraControl _camControl;

	/// <summary>
	/// Add notifier bindings to our CameraControl component and update our
	/// player object list to reflect new people in the game.
	/// </summary>
	private void Awake()
	{
		// Null if no CameraControl sits on this same game object.
		_camControl = gameObject.GetComponent<CameraControl>();
		
		playerObjects = new List<PlayerObjectData>();
	}
	private void OnDestroy()
	{
	}
	
	private void Update()
	{
	}

	/// <summary>
	/// Display the Overview button if we own this screen's room
	/// </summary>
	private void OnGUI()
	{
	}

	/// <summary>
	/// Follow the next available object in the <see cref="playerObjects"/>
	/// </summary>
	private void FollowNextObject()
	{
	}

	/// <summary>
	/// Called whenever any new object spawns, as long as it has a spectator tag and
	/// isn't ourselves
	/// </summary>
	/// <param name="message">Relevant object and ownerId</param>
	private void ObjectAdded(MultiplayerObjectSpawned message)
	{
	}


	/// <summary>
	/// Called whenever any new object is destroyed, as long as it has a spectator tag and
	/// isn't ourselves (meaning they died, were de-spawned, or quit)
	/// </summary>
	/// <param name="message">Relevant object and ownerId</param>
	private void ObjectRemoved(MultiplayerObjectRemoved message)
	{
	}
	
	/// <summary>
	/// Sets the index pointer to the provided player object, and sets
	/// the camera to follow it
	/// </summary>
	/// <param name="playerObject">The playerObject to spectate</param>
	private void FollowObject(PlayerObjectData playerObject)
	{
	}

	/// <summary>
	/// Toggles EVMarker visibility and refreshes the object list
	/// </summary>
	public void Activate()
	{
	}

	/// <summary>
	/// unused, but must define this method
	/// </summary>
	public void Deactivate()
	{
	}
	/// <summary>
	/// unused, but must define this method
	/// </summary>
	public void UpdateClient()
	{
	}
	/// <summary>
	/// unused, but must define this method
	/// </summary>
	public void UpdateMasterClient()
	{
	}
	/// <summary>
	/// Spectating lasts as long as the game
	/// </summary>
	public bool Finished
	{
		get { return false; }
	}

	/// <summary>
	/// Links a spawned object to the Photon id of the player who owns it, so it can be found again
	/// when removed.
	/// </summary>
	internal struct PlayerObjectData
	{
		public GameObject PlayerObject;
		public int OwnerId;

		public PlayerObjectData(GameObject playerObject, int ownerId)
		{
			PlayerObject = playerObject;
			OwnerId = ownerId;
		}
	}
}
