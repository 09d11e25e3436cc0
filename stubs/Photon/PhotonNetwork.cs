// Stand-in for Photon PUN (Photon Unity Networking): not Photon itself.
// PhotonNetwork: this client's side of the in-process cloud (PhotonCloud): connect, rooms, players,
// networked instantiation; the PUN callbacks go to every MonoBehaviour as PUN sends them.
using System;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;

public static class PhotonNetwork
{
	static PhotonPlayer localPlayer = new PhotonPlayer(true, -1, "");
	static bool isConnected;
	static bool isOffline;
	static bool isInLobby;
	static Room currentRoom;

	public static string gameVersion { get; set; }

	public static bool autoJoinLobby = true;

	public static PhotonPlayer player
	{
		get { return localPlayer; }
	}

	public static string playerName
	{
		get { return localPlayer.name; }
		set { localPlayer.name = value; }
	}

	public static bool connected
	{
		get { return isOffline || isConnected; }
	}

	/// <summary>
	/// PUN also reports passing states such as connecting or joining. This stub gives only these
	/// four, so while a room operation waits for its answer the state stays JoinedLobby or
	/// ConnectedToMaster.
	/// </summary>
	public static PeerState connectionStateDetailed
	{
		get
		{
			if (!connected) return PeerState.Disconnected;
			if (currentRoom != null) return PeerState.Joined;
			return isInLobby ? PeerState.JoinedLobby : PeerState.ConnectedToMaster;
		}
	}

	public static bool offlineMode
	{
		get { return isOffline; }
		set
		{
			if (value == isOffline) return;
			if (value && isConnected)
			{
				Debug.LogError("Can't start OFFLINE mode while connected!");
				return;
			}
			if (!value && currentRoom != null) LeaveRoom();
			isOffline = value;
			if (value) SendMonoMessage("OnConnectedToMaster");
		}
	}

	public static Room room
	{
		get { return currentRoom; }
	}

	/// <summary>True offline, and in a room when this client is its master.</summary>
	public static bool isMasterClient
	{
		get { return isOffline || (currentRoom != null && currentRoom.master == localPlayer); }
	}

	public static PhotonPlayer[] playerList
	{
		get { return currentRoom == null ? new PhotonPlayer[0] : currentRoom.players.ToArray(); }
	}

	public static PhotonPlayer[] otherPlayers
	{
		get { return currentRoom == null ? new PhotonPlayer[0] : currentRoom.players.Where(p => p != localPlayer).ToArray(); }
	}

	/// <summary>
	/// Online, PUN gives the server's synchronized time, the same on every client; this stub always
	/// gives the local Time.time.
	/// </summary>
	public static double time
	{
		get { return Time.time; }
	}

	public static bool ConnectUsingSettings(string gameVersion)
	{
		PhotonNetwork.gameVersion = gameVersion;
		if (isOffline)
		{
			Debug.LogWarning("ConnectUsingSettings() disabled the offline mode. No longer offline.");
			isOffline = false;
		}
		if (isConnected) return true;
		isConnected = true;
		PhotonCloud.Later(() =>
		{
			SendMonoMessage("OnConnectedToPhoton");
			if (autoJoinLobby)
			{
				isInLobby = true;
				SendMonoMessage("OnJoinedLobby");
				SendMonoMessage("OnReceivedRoomListUpdate");
			}
			else
			{
				SendMonoMessage("OnConnectedToMaster");
			}
		});
		return true;
	}

	public static void Disconnect()
	{
		if (isOffline)
		{
			if (currentRoom != null) LeaveRoom();
			isOffline = false;
			SendMonoMessage("OnDisconnectedFromPhoton");
			return;
		}
		if (!isConnected) return;
		if (currentRoom != null) LeaveRoom();
		isConnected = false;
		isInLobby = false;
		SendMonoMessage("OnDisconnectedFromPhoton");
	}

	/// <summary>
	/// PUN returns the list the lobby last received, which is empty outside the lobby. This stub
	/// reads the cloud's visible rooms at the moment of the call, whether or not the client is in
	/// the lobby.
	/// </summary>
	public static RoomInfo[] GetRoomList()
	{
		return PhotonCloud.rooms.Where(r => r.visible).Cast<RoomInfo>().ToArray();
	}

	public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		if (!CanEnterRoom("CreateRoom")) return false;
		if (roomOptions == null) roomOptions = new RoomOptions();
		// The server names a room created without a name.
		if (string.IsNullOrEmpty(roomName)) roomName = Guid.NewGuid().ToString();
		Operation(() =>
		{
			if (!isOffline && PhotonCloud.FindRoom(roomName) != null)
			{
				Debug.LogWarning("CreateRoom failed: a room named '" + roomName + "' exists already.");
				SendMonoMessage("OnPhotonCreateRoomFailed");
				return;
			}
			var created = new Room(roomName, roomOptions);
			if (!isOffline) PhotonCloud.rooms.Add(created);
			EnterRoom(created);
			SendMonoMessage("OnCreatedRoom");
			SendMonoMessage("OnJoinedRoom");
		});
		return true;
	}

	public static bool JoinRoom(string roomName)
	{
		if (!CanEnterRoom("JoinRoom")) return false;
		Operation(() =>
		{
			if (isOffline)
			{
				EnterRoom(new Room(roomName, new RoomOptions()));
				SendMonoMessage("OnJoinedRoom");
				return;
			}
			Room found = PhotonCloud.FindRoom(roomName);
			if (found == null || !found.open || (found.maxPlayers > 0 && found.playerCount >= found.maxPlayers))
			{
				Debug.LogWarning("JoinRoom failed: room '" + roomName + "' is " + (found == null ? "not there." : "full or closed."));
				SendMonoMessage("OnPhotonJoinRoomFailed");
				return;
			}
			JoinExisting(found);
		});
		return true;
	}

	/// <summary>Joins the oldest open room that has space (matchmaking fills rooms).</summary>
	public static bool JoinRandomRoom()
	{
		if (!CanEnterRoom("JoinRandomRoom")) return false;
		Operation(() =>
		{
			if (isOffline)
			{
				EnterRoom(new Room("offline room", new RoomOptions()));
				SendMonoMessage("OnJoinedRoom");
				return;
			}
			Room found = PhotonCloud.rooms.FirstOrDefault(r => r.open && r.visible && (r.maxPlayers == 0 || r.playerCount < r.maxPlayers));
			if (found == null)
			{
				SendMonoMessage("OnPhotonRandomJoinFailed");
				return;
			}
			JoinExisting(found);
		});
		return true;
	}

	public static bool LeaveRoom()
	{
		if (currentRoom == null)
		{
			Debug.LogWarning("PhotonNetwork.LeaveRoom() called while not in a room.");
			return false;
		}
		Room left = currentRoom;
		PhotonCloud.RemoveFromRoom(left, localPlayer);
		// The local copies of every networked object go with the room.
		foreach (PhotonView view in UnityEngine.Object.FindObjectsOfType(typeof(PhotonView)))
			if (view != null && view.instantiationId != 0 && view.viewID == view.instantiationId)
				UnityEngine.Object.Destroy(view.gameObject);
		currentRoom = null;
		localPlayer.ID = -1;
		SendMonoMessage("OnLeftRoom");
		return true;
	}

	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
	{
		if (!isOffline && currentRoom == null)
		{
			Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Client should be in a room. Current connectionStateDetailed: " + connectionStateDetailed);
			return null;
		}
		return PhotonCloud.InstantiateFor(localPlayer, currentRoom, prefabName, position, rotation, group);
	}

	/// <summary>Removes a networked object of this client (or, for the master client, a scene object) everywhere.</summary>
	public static void Destroy(GameObject targetGo)
	{
		if (targetGo == null) return;
		PhotonView view = targetGo.GetComponent<PhotonView>();
		if (view == null)
		{
			Debug.LogError("Failed to 'network-remove' GameObject because has no PhotonView components: " + targetGo);
			return;
		}
		if (!view.isMine && !isMasterClient)
		{
			Debug.LogError("Failed to 'network-remove' GameObject. Client is neither owner nor masterClient taking over for owner who left: " + view);
			return;
		}
		if (currentRoom != null) PhotonCloud.RemoveCachedEventsOf(currentRoom, targetGo);
		UnityEngine.Object.Destroy(targetGo);
	}

	public static void DestroyPlayerObjects(PhotonPlayer targetPlayer)
	{
		if (!isMasterClient && targetPlayer != localPlayer)
		{
			Debug.LogError("DestroyPlayerObjects() failed, cause players can only destroy their own GameObjects. A Master Client can destroy anyone's.");
			return;
		}
		foreach (PhotonView view in UnityEngine.Object.FindObjectsOfType(typeof(PhotonView)))
			if (view != null && view.ownerId == targetPlayer.ID && view.instantiationId != 0 && view.viewID == view.instantiationId)
				Destroy(view.gameObject);
	}

	static bool CanEnterRoom(string operation)
	{
		if (!connected)
		{
			Debug.LogError(operation + " failed. Client is not connected (offline mode off).");
			return false;
		}
		if (currentRoom != null || operationPending)
		{
			Debug.LogError(operation + " failed. Client is already in a room or entering one.");
			return false;
		}
		return true;
	}

	static bool operationPending;

	/// <summary>A room operation: the server answers it on a later frame (offline, at once, as PUN does).</summary>
	static void Operation(Action answer)
	{
		if (isOffline)
		{
			answer();
			return;
		}
		operationPending = true;
		PhotonCloud.Later(() =>
		{
			operationPending = false;
			if (connected) answer();
		});
	}

	static void EnterRoom(Room entered)
	{
		currentRoom = entered;
		PhotonCloud.AddToRoom(entered, localPlayer);
	}

	static void JoinExisting(Room found)
	{
		EnterRoom(found);
		SendMonoMessage("OnJoinedRoom");
		// The room's cached events (networked objects, buffered RPCs) arrive after the join.
		PhotonCloud.ReplayCacheTo(found, localPlayer);
	}

	/// <summary>PUN's callbacks: sent to every GameObject that holds a MonoBehaviour, receiver not required.</summary>
	internal static void SendMonoMessage(string methodName, object parameter = null)
	{
		var objects = new List<GameObject>();
		foreach (UnityEngine.MonoBehaviour mono in UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.MonoBehaviour)))
			if (!objects.Contains(mono.gameObject)) objects.Add(mono.gameObject);
		foreach (GameObject go in objects)
			if (go != null) go.SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
	}

	internal static void ResetClient()
	{
		localPlayer = new PhotonPlayer(true, -1, "");
		isConnected = false;
		isOffline = false;
		isInLobby = false;
		currentRoom = null;
		operationPending = false;
	}
}
