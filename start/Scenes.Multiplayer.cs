using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The multiplayer scene, on the Photon stand-in: the lobby (create / join a room), free flight with the
/// networked astronaut (a registered prefab), the chat screen, the StateSyncObject; the client connects
/// to the stand-in's cloud as the scene starts. Commands play the other clients in the room.
/// </summary>
public static partial class Scenes
{
	/// <summary>Resources path of the networked astronaut (PhotonNetwork.Instantiate loads it by name).</summary>
	public const string MultiplayerAstronaut = "MultiplayerAstronaut";

	static partial void Multiplayer_Photon()
	{
		// The localization, loaded as the menu and mission scenes load it
		Menu_Localization();
		GameObject camera = new GameObject("Main Camera", typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 2, -10);

		new GameObject("WaypointMarkerHUD").AddComponent<WaypointMarkerHUD>();
		GameObject pause = new GameObject("GameOptionsIcon");
		pause.AddComponent<GameOptionsIcon>().pauseStyle = StyleAsset("Pause");

		Resources.Register(MultiplayerAstronaut, MultiplayerAstronautPrefab());
		Transform spawnPoint = new GameObject("SpawnPoint").transform;

		// The lobby: create a room or join a listed one
		GameObject lobby = new GameObject("Lobby");
		MultiplayerCreateRoom create = lobby.AddComponent<MultiplayerCreateRoom>();
		create.MaxPlayers = 8;
		create.objectiveTitleText = StyleAsset("ObjectiveTitleText");
		create.genericButton = StyleAsset("GenericButton");
		create.tableText = StyleAsset("TableText");
		create.tableTextCentered = StyleAsset("TableTextCentered");
		create.textfield = StyleAsset("TextField");
		create.searchTextStyle = StyleAsset("SearchText");
		create.descriptionText = StyleAsset("DescriptionText");
		MultiplayerJoinRoom join = lobby.AddComponent<MultiplayerJoinRoom>();
		join.objectiveTitleText = create.objectiveTitleText;
		join.genericButton = create.genericButton;
		join.tableText = create.tableText;
		join.tableTextCentered = create.tableTextCentered;
		join.textfield = create.textfield;
		join.searchTextStyle = create.searchTextStyle;
		join.counterText = StyleAsset("CounterText");

		// Free flight: spawns this player's astronaut; its RPCs go through the scene's PhotonView 1
		GameObject flight = new GameObject("MultiplayerFreeFlightMode");
		flight.SetActive(false);
		flight.AddComponent<PhotonView>().viewID = 1;
		MultiplayerFreeFlightMode freeFlight = flight.AddComponent<MultiplayerFreeFlightMode>();
		MissionSetField(freeFlight, "spawnPoint", spawnPoint);
		MissionSetField(freeFlight, "playerObjectPrefab", Resources.Load(MultiplayerAstronaut));
		MissionSetField(freeFlight, "pauseScreen", pause.GetComponent<GameOptionsIcon>());
		freeFlight.enabled = false;
		flight.SetActive(true);

		GameObject chat = new GameObject("ChatScreen");
		chat.AddComponent<PhotonView>().viewID = 2;
		ChatScreen chatScreen = chat.AddComponent<ChatScreen>();
		foreach (string style in new[] { "style_chatWindowBackground", "style_chatWindowText", "style_chatButtonIcon", "style_chatButtonBackground", "style_genericButton", "style_messageButton", "style_title" })
			MissionSetField(chatScreen, style, StyleAsset(style.Substring("style_".Length)));

		GameObject sync = new GameObject("StateSyncObject");
		sync.SetActive(false);
		sync.AddComponent<PhotonView>().viewID = 3;
		sync.AddComponent<GameCartridgeShelf>().cartridges = new[] { new GameCartridgeSettings { name = "Free Flight" }, new GameCartridgeSettings { name = "Debris Pickup" } };
		sync.AddComponent<MultiplayerScoreData>();
		sync.AddComponent<StateSyncObject>();
		sync.SetActive(true);

		MultiplayerSceneHost host = new GameObject("MultiplayerSceneHost").AddComponent<MultiplayerSceneHost>();
		host.lobby = lobby;
		host.freeFlight = freeFlight;
		host.OnLeftRoom();

		if (string.IsNullOrEmpty(PhotonNetwork.playerName))
			PhotonNetwork.playerName = "Player";
		if (!PhotonNetwork.connected)
			PhotonNetwork.ConnectUsingSettings(PhotonConnection.MULTIPLAYER_VERSION);

		// create [NAME]: types the room name and clicks "Create Room" (join a random room, else create)
		Commands["create"] = args =>
		{
			GUIRecorder.SetText("", string.Join(" ", args));
			GUIRecorder.Click("Create Room");
			PlayerLoop.Run(0.2f);
		};
		// chat TEXT: this player sends TEXT through the chat screen (Chat, Custom, the text, Send)
		Commands["chat"] = args =>
		{
			GUIRecorder.Click("Chat");
			PlayerLoop.Step();
			GUIRecorder.Click("Custom");
			PlayerLoop.Step();
			GUIRecorder.SetText("", string.Join(" ", args));
			GUIRecorder.Click("Send");
		};
		// room NAME DIFFICULTY [PLAYER...]: another client's room appears in the list
		Commands["room"] = args =>
		{
			var properties = new ExitGames.Client.Photon.Hashtable();
			properties["difficulty"] = int.Parse(args[1]);
			PhotonCloud.AddRoom(args[0], 8, properties, args.Skip(2).DefaultIfEmpty("Host").ToArray());
		};
		// player NAME: another client's player joins this room and spawns its astronaut (as its free flight does)
		Commands["player"] = args =>
		{
			PhotonPlayer other = PhotonCloud.AddPlayer(args[0]);
			if (other == null)
				return;
			GameObject astronaut = PhotonCloud.Instantiate(other, MultiplayerAstronaut, spawnPoint.position + Vector3.right * 2 * other.ID, spawnPoint.rotation);
			PhotonCloud.RPC(other, 1, "SetPlayerObject", PhotonTargets.OthersBuffered, astronaut.GetComponent<PhotonView>().viewID);
			Debug.Log(other.name + " joined; the room sent it: " + string.Join("; ", PhotonCloud.Received(other)));
		};
		// say NAME TEXT: that player chats
		Commands["say"] = args =>
		{
			PhotonPlayer other = PhotonCloud.FindPlayer(args[0]);
			if (other == null)
				Debug.LogError("no player " + args[0] + " in the room");
			else
				PhotonCloud.RPC(other, 2, "ReceiveChatMessage", PhotonTargets.All, other, string.Join(" ", args.Skip(1)));
		};
		// received NAME: the RPCs this client sent to that player
		Commands["received"] = args =>
		{
			PhotonPlayer other = PhotonCloud.FindPlayer(args[0]);
			if (other != null)
				Debug.Log(string.Join("\n", PhotonCloud.Received(other)));
		};
		// cartridge N: the master client changes the game cartridge
		Commands["cartridge"] = args => sync.GetComponent<StateSyncObject>().GameCartridge = int.Parse(args[0]);
		// state NAME: the master client changes the game state
		Commands["state"] = args => sync.GetComponent<StateSyncObject>().State = args[0];
		// score NAME POINTS [set]: the player NAME (this one or another) scores POINTS, added to its scores or
		// replacing them (set); prints the scores this client holds
		Commands["score"] = args =>
		{
			PhotonPlayer player = PhotonCloud.FindPlayer(args[0]);
			if (player == null)
				Debug.LogError("no player " + args[0] + " in the room");
			else
				sync.GetComponent<StateSyncObject>().RequestScoreChange(new MultiplayerRequestScoreChange { OwnerId = player.ID, Score = int.Parse(args[1]), TimeStamp = PhotonNetwork.time, Additive = args.Length < 3 || args[2] != "set" });
			Debug.Log("scores: " + string.Join("; ", sync.GetComponent<MultiplayerScoreData>().score.Select(s => s.OwnerId + " [" + string.Join(", ", s.Score) + "]")));
		};
		// leave: exit to the main menu (leaves the room and disconnects)
		Commands["leave"] = args => MultiplayerUtils.Exit();
	}

	/// <summary>The networked astronaut, as its prefab holds it (template: inactive).</summary>
	static GameObject MultiplayerAstronautPrefab()
	{
		GameObject astronaut = new GameObject(MultiplayerAstronaut);
		astronaut.SetActive(false);
		Rigidbody body = astronaut.AddComponent<Rigidbody>();
		body.useGravity = false;
		astronaut.AddComponent<PhotonView>();
		AstronautInputController input = astronaut.AddComponent<AstronautInputController>();
		input.axisDamp = new float[] { 5, 5, 5, 5, 5, 5 };
		input.keyboard = astronaut.AddComponent<KeyboardController>();
		input.joystick = astronaut.AddComponent<JoystickController>();
		input.joystick.enabled = false;
		input.buttons = astronaut.AddComponent<ButtonController>();
		input.buttons.enabled = false;
		input.playerUI = astronaut.AddComponent<PlayerUI>();
		astronaut.AddComponent<Waypoint>();
		Multiplayer_ChatIcon icon = astronaut.AddComponent<Multiplayer_ChatIcon>();
		icon.iconStyle = StyleAsset("ChatIcon");
		icon.chatIcon = new Texture2D(32, 32) { name = "chat" };
		icon.markerIcon = new Texture2D(32, 32) { name = "marker" };
		astronaut.AddComponent<MultiplayerIconManager>();
		return astronaut;
	}
}

/// <summary>
/// The host's part of the multiplayer scene: the game's state flow (its screen manager, GameConsole and the
/// cartridges) is not in this scene, so this activates the lobby's screens as their panel would, and on
/// entering a room deactivates them and turns free flight on; leaving shows the lobby again.
/// </summary>
public class MultiplayerSceneHost : MonoBehaviour
{
	public GameObject lobby;
	public MultiplayerFreeFlightMode freeFlight;

	void OnJoinedRoom()
	{
		foreach (InterfaceScreen screen in lobby.GetComponents<InterfaceScreen>())
			screen.OnPanelDeactivated(null);
		lobby.SetActive(false);
		freeFlight.FreeFlightEnabled = true;
		freeFlight.enabled = true;
	}

	public void OnLeftRoom()
	{
		if (lobby == null)
			return;
		lobby.SetActive(true);
		foreach (InterfaceScreen screen in lobby.GetComponents<InterfaceScreen>())
			screen.OnPanelActivated(null);
	}
}
