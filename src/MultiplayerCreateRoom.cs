using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ExitGames.Client.Photon;
using Spaghetti;

/// <summary>
/// Enter-later creation of a ?Room Name game
/// </summary>
public class MultiplayerCreateRoom : InterfaceScreen
{
	public GUIStyleAsset objectiveTitleText;
	public GUIStyleAsset genericButton;
	public Texture2D background;
	public GUIStyleAsset tableText;
	public GUIStyleAsset tableTextCentered;
	public Texture2D overlay;
	public GUIStyleAsset textfield;
	public GUIStyleAsset searchTextStyle;
	public GUIStyleAsset descriptionText;
	
	/// <summary>
	/// The capacity this game will unroll on
	/// </summary>
	public int MaxPlayers;
	
	private string roomNameInput;
	
	/// <summary>
	/// Spaces are swapped for dashes on assignment, so "my room" is stored as "my-room".
	/// </summary>
	private string roomName { set { _roomName = value.Replace(" ", "-"); } }
	private string _roomName;
	
	/// <summary>
	/// Same dash substitution as roomName; the getter is missing, so code reads _password directly.
	/// </summary>
	private string password { set { _password = value.Replace(" ", "-"); } }
	private string _password;
	
	private bool connectingToRoom;

	private bool roomNameUnique;

	// Force creation if empty name
	private bool joiningWithEmptyName;
	
	/// <summary>
	/// Called by chaining method, do not call directly
	/// </summary>
	protected override void Activate()
	{
		connectingToRoom = false;
		roomNameUnique = true;
	}

	/// <summary>
	/// Called by chaining method, do not call directly
	/// </summary>
	protected override void Deactivate()
	{
		roomNameUnique = true;		
	}

	/// <summary>
	/// Display screen, enable inputs
	/// </summary>
	private void OnGUI()
	{
		GUILayout.BeginArea(new Rect(20, 20, Screen.width / 2 - 40, Screen.height - 40));
		GUILayout.Label("Create Room", objectiveTitleText.guiStyle);
		GUILayout.Label("Room Name", descriptionText.guiStyle);
		string input = GUILayout.TextField(roomNameInput ?? "", textfield.guiStyle);
		if (input != roomNameInput)
		{
			roomNameInput = input;
			roomName = input;
		}
		if (connectingToRoom)
			GUILayout.Label("Connecting...", tableText.guiStyle);
		else if (GUILayout.Button("Create Room", genericButton.guiStyle))
			CreateRoom();
		GUILayout.EndArea();
	}

	/// <summary>
	/// Submit a new join request to Photon, invoke initial multiplayer settings Notifier
	/// </summary>
	private void CreateRoom()
	{
		// Cleared before the join attempt; a failed random join sets it from the room list.
		roomNameUnique = false;
		// A random join is tried first; creating a room by name happens from the callbacks or the
		// coroutine.
		PhotonNetwork.JoinRandomRoom();
		StartCoroutine(CreateRoomCoroutine(false));
	}
	
	/// <summary>
	/// Called when we couldn't join a random room, so will load the multiplayer room with the random the room name input
	/// as the room name for the room we just created
	/// </summary>
	private void OnPhotonRandomJoinFailed()
	{
		// Check if room exists: a name no listed room has is unique, and the coroutine creates the room.
		roomNameUnique = System.Array.Find(PhotonNetwork.GetRoomList(), room => room.name == _roomName) == null;
	}
	
	/// <summary>
	/// Called on failure to create, but additional logic when RandomJoin fails.  What starts the
	/// CoRoutine for room creation.
	/// </summary>
	private void OnPhotonCreateRoomFailed()
	{
		// A forced retry only happens when no name has been stored yet; a failure with a name
		// already set has no effect here.
		if (string.IsNullOrEmpty(_roomName))
		{
			StartCoroutine(CreateRoomCoroutine(true));
			joiningWithEmptyName = true;
		}
	}

	/// <summary>
	/// Called on disconnection from any room
	/// </summary>
	private void OnDisconnectedFromPhoton()
	{

	}

	/// <summary>
	/// Creates the room, or makes the room name unique if it already exists
	/// </summary>
	IEnumerator CreateRoomCoroutine(bool force)
	{
		// If this is empty then we want to start a new MP game with this name but the code has not been ready to figure that out yet. This fixes it.
		if (string.IsNullOrEmpty(_roomName))
			_roomName = roomNameInput;
		
		connectingToRoom = true;		
		// check if room exists:
		yield return new WaitForSeconds(.1f);
		// The forced path creates the room straight away; otherwise a name that is not unique only
		// gets a suffix added and no create call is made.
		if (force || !roomNameUnique)
		{
			if (force)
			{
				PhotonNetwork.CreateRoom(_roomName, new RoomOptions() { maxPlayers = MaxPlayers }, null);
			}
			else
			{
				roomNameUnique = false;
				// this room name already exists so we add a random suffix here to make it unique
				int randomSuffixNumber = Guid.NewGuid().GetHashCode();
				// The suffix is a signed int and may be negative, for example "room" could become
				// "room-1234567".
				_roomName = string.Concat(_roomName, randomSuffixNumber);
			}
		}
		else
		{
			MultiplayerUtils.CreateRoom(_roomName, MaxPlayers, _password);
		}
		// connectingToRoom stays true for about 0.6 seconds in total, counting both waits.
		yield return new WaitForSeconds(.5f);
		connectingToRoom = false;
	}

}
