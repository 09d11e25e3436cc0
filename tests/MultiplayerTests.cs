/*
 * Tests of the multiplayer scene, driven through clicks and text typed into GUIRecorder, while
 * PhotonCloud supplies the rooms, the other players and the record of RPCs each player receives.
 * Every test starts with Load, so rooms and players added afterwards are the only remote state the
 * scene sees. After a click, the tests run the player loop for a fixed time or number of frames,
 * then check PhotonNetwork's room and master flag, the text drawn in the last frame, or the
 * ordered calls PhotonCloud delivered to a joining player.
 */
using System.Linq;
using System.Reflection;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

/// <summary>The multiplayer scene on the Photon stand-in, other clients played through PhotonCloud.</summary>
public class MultiplayerTests
{
	static void Load()
	{
		// PhotonCloud is cleared before the scene loads, so rooms and players from an earlier test
		// are gone. TestHost.Load already runs one frame, and the extra Step gives the scene a
		// second frame before the test acts.
		PhotonCloud.Reset();
		TestHost.Load("multiplayer");
		PlayerLoop.Step();
	}

	/// <summary>
	/// Custom room properties holding only a "difficulty" entry, used by the room-list test to
	/// order rooms.
	/// </summary>
	static Hashtable Difficulty(int difficulty)
	{
		var properties = new Hashtable();
		properties["difficulty"] = difficulty;
		return properties;
	}

	/// <summary>
	/// Types the room name and clicks Create Room, then runs 0.2 s so the join or create has
	/// finished before the test asserts.
	/// </summary>
	static void ClickCreate(string roomName)
	{
		GUIRecorder.SetText("", roomName);
		GUIRecorder.Click("Create Room");
		PlayerLoop.Run(0.2f);
	}

	static bool Drawn(string text)
	{
		return GUIRecorder.lastFrame.Any(c => c.text == text);
	}

	[Fact]
	public void CreateRoomJoinsARandomOpenRoom()
	{
		Load();
		// "Full" has room for 1 and already holds Ann, so the random join started by an empty name
		// can only land in "Open" (room for 4, Ben inside): this client is not master and the
		// count becomes 2.
		PhotonCloud.AddRoom("Full", 1, null, "Ann");
		PhotonCloud.AddRoom("Open", 4, null, "Ben");

		ClickCreate("");

		Assert.Equal("Open", PhotonNetwork.room.name);
		Assert.False(PhotonNetwork.isMasterClient);
		Assert.Equal(2, PhotonNetwork.room.playerCount);
	}

	[Fact]
	public void RandomJoinFailingCreatesAFreeNameAtOnceWithThePasswordAndATakenOneUnderAUniqueName()
	{
		Load();
		PhotonCloud.AddRoom("my-room", 1, null, "Ann");
		// The non-public password property is set by reflection. It is expected back as
		// "open-sesame", with the space turned into a hyphen in the same way that "free room"
		// becomes "free-room".
		typeof(MultiplayerCreateRoom).GetProperty("password", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Object.FindObjectOfType<MultiplayerCreateRoom>(), "open sesame");
		ClickCreate("free room");
		Assert.Equal("free-room", PhotonNetwork.room.name);
		Assert.Equal("open-sesame", PhotonNetwork.room.customRoomProperties["password"]);

		Load();
		PhotonCloud.AddRoom("my-room", 1, null, "Ann");
		ClickCreate("my room");
		// "my room" maps to the taken "my-room", so after 0.2 s there is no room yet. After
		// another second, a second click creates a room whose name starts with "my-room" but
		// differs from it, and this client becomes master.
		Assert.Null(PhotonNetwork.room);
		PlayerLoop.Run(1f);
		GUIRecorder.Click("Create Room");
		PlayerLoop.Run(0.2f);

		Assert.StartsWith("my-room", PhotonNetwork.room.name);
		Assert.NotEqual("my-room", PhotonNetwork.room.name);
		Assert.True(PhotonNetwork.isMasterClient);
	}

	[Fact]
	public void RoomListSortedByDifficultyJoinAndExit()
	{
		Load();
		// "Hard" is added before "Easy", yet the list draws Easy higher (smaller rect.y), so the
		// order follows difficulty 1 before 3 and not the order the rooms were added in.
		PhotonCloud.AddRoom("Hard", 8, Difficulty(3), "Ann");
		PhotonCloud.AddRoom("Easy", 8, Difficulty(1), "Ben");
		PlayerLoop.Step();

		var rooms = GUIRecorder.lastFrame.Where(c => c.text == "Hard" || c.text == "Easy").ToList();
		Assert.Equal(new[] { "Easy", "Hard" }, rooms.OrderBy(c => c.rect.y).Select(c => c.text));
		GUIRecorder.Click("Hard");
		PlayerLoop.RunFrames(3);
		Assert.Equal("Hard", PhotonNetwork.room.name);

		// One Step after Exit is enough to leave the room, disconnect and load "menu".
		MultiplayerUtils.Exit();
		PlayerLoop.Step();
		Assert.Null(PhotonNetwork.room);
		Assert.False(PhotonNetwork.connected);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void FreeFlightSpawnsTheAstronautAndTheMasterEnablesJoiners()
	{
		// An empty translator list is set before loading, and the banner is matched by its literal
		// text.
		Localization.UpdateTranslators(null, new System.Collections.Generic.List<Translator>());
		Load();
		ClickCreate("flight");
		Assert.True(Drawn("Mission complete - free flight"));

		GameObject astronaut = GameObject.FindWithTag("Astronaut");
		Assert.True(astronaut.GetComponent<PhotonView>().isMine);
		// Bob joining makes the master send view 1 exactly two calls, in order: SetPlayerObject
		// carrying the local astronaut's viewID, then EnableFreeFlightRemotely.
		PhotonPlayer bob = PhotonCloud.AddPlayer("Bob");

		var got = PhotonCloud.Received(bob).Where(m => m.viewID == 1).ToList();
		Assert.Equal(new[] { "SetPlayerObject", "EnableFreeFlightRemotely" }, got.Select(m => m.method));
		Assert.Equal(astronaut.GetComponent<PhotonView>().viewID, got[0].args[0]);
	}

	[Fact]
	public void ChatReachesEveryoneAndShowsTheSendersIconForFiveSeconds()
	{
		Load();
		ClickCreate("chat");
		PhotonPlayer bob = PhotonCloud.AddPlayer("Bob");
		GameObject bobs = PhotonCloud.Instantiate(bob, Scenes.MultiplayerAstronaut, Vector3.right * 2, Quaternion.identity);

		PhotonCloud.RPC(bob, 2, "ReceiveChatMessage", PhotonTargets.All, bob, "hello");
		PlayerLoop.Step();
		Assert.True(Drawn("Bob: hello"));
		Assert.True(Drawn("chat"));
		// A second message restarts the 5 s; Bob's icon is still drawn once
		PlayerLoop.Run(3f);
		PhotonCloud.RPC(bob, 2, "ReceiveChatMessage", PhotonTargets.All, bob, "again");
		PlayerLoop.Run(2.1f);
		Assert.True(Drawn("chat"));
		PlayerLoop.Run(3f);
		Assert.False(Drawn("chat"));
		Assert.Equal(2, GUIRecorder.lastFrame.Count(c => c.text == "marker"));
		// Drawn off screen, the icon changes its own style, not the asset the prefab shares
		bobs.transform.position = new Vector3(0, 0, -20);
		PlayerLoop.Step();
		Assert.Null(((GameObject)Resources.Load(Scenes.MultiplayerAstronaut)).GetComponent<Multiplayer_ChatIcon>().iconStyle.guiStyle.normal.background);

		// The Chat → Custom → type → Send sequence needs two frames. Bob must receive
		// ReceiveChatMessage with the text at args[1], and the local log shows it prefixed "You:
		// ".
		GUIRecorder.Click("Chat");
		PlayerLoop.Step();
		GUIRecorder.Click("Custom");
		PlayerLoop.Step();
		GUIRecorder.SetText("", "hi Bob");
		GUIRecorder.Click("Send");
		PlayerLoop.RunFrames(2);
		Assert.Contains(PhotonCloud.Received(bob), m => m.method == "ReceiveChatMessage" && (string)m.args[1] == "hi Bob");
		Assert.True(Drawn("You: hi Bob"));
	}

	[Fact]
	public void CartridgeStateAndScoresSyncedToAJoiningPlayer()
	{
		Load();
		ClickCreate("sync");
		GameObject sync = GameObject.Find("StateSyncObject");
		sync.GetComponent<MultiplayerScoreData>().score.Add(new PlayerScore(1, new System.Collections.Generic.List<int> { 10 }, new System.Collections.Generic.List<double> { 2.5 }));
		sync.GetComponent<StateSyncObject>().GameCartridge = 1;
		Scenes.Commands["state"](new[] { "Playing" });

		PhotonPlayer bob = PhotonCloud.AddPlayer("Bob");

		var got = PhotonCloud.Received(bob).Where(m => m.viewID == 3).ToList();
		// Bob receives view 3's calls in this order: cartridge, state, cartridge again, then the
		// scores. The score bytes at args[1] read back as the int 1, the int 10 and the double
		// 2.5.
		Assert.Equal(new[] { "SetGameCartridge", "SetState", "SetGameCartridge", "SetPlayerScoreRpc" }, got.Select(m => m.method));
		Assert.Equal(1, got[0].args[0]);
		Assert.Equal("Playing", got[1].args[0]);
		var scores = new UnitySerializer((byte[])got[3].args[1]);
		Assert.Equal(new object[] { 1, 10, 2.5 }, new object[] { scores.DeserializeInt(), scores.DeserializeInt(), scores.DeserializeDouble() });
	}

	[Fact]
	public void CartridgeIndexOutOfRangeIsRefused()
	{
		Load();
		ClickCreate("range");
		StateSyncObject sync = Object.FindObjectOfType<StateSyncObject>();

		Debug.logs.Clear();
		// Cartridge 2 and a requested ID of 5 are both out of range: each logs the refusal once,
		// so there are two logs, and Bob never gets a cartridge index above 1.
		sync.GameCartridge = 2;
		sync.SendMessage("RequestGameCartridgeChange", new MultiplayerRequestCartridgeChange { ID = 5 });

		Assert.Equal(2, Debug.logs.Count(l => l.Contains("Cartridge index out-of-bounds")));
		PhotonPlayer bob = PhotonCloud.AddPlayer("Bob");
		Assert.DoesNotContain(PhotonCloud.Received(bob), m => m.method == "SetGameCartridge" && (int)m.args[0] > 1);
	}

	[Fact]
	public void ScoresAreAddedOrReplacedByTheMasterAndReachEveryPlayer()
	{
		Load();
		ClickCreate("score");
		PhotonPlayer bob = PhotonCloud.AddPlayer("Bob");
		// "Player 10" then "Player 5" append, giving [10, 5]; "Bob 7" then "Bob 3 set" replace,
		// giving [3]. Each of the four commands reaches Bob, and a later joiner gets one
		// SetPlayerScoreRpc per player entry, which makes 2.
		foreach (string command in new[] { "Player 10", "Player 5", "Bob 7", "Bob 3 set" })
			Scenes.Commands["score"](command.Split(' '));

		var scores = Object.FindObjectOfType<MultiplayerScoreData>().score;
		Assert.Equal(new[] { 10, 5 }, scores.Find(s => s.OwnerId == PhotonNetwork.player.ID).Score);
		Assert.Equal(new[] { 3 }, scores.Find(s => s.OwnerId == bob.ID).Score);
		var sent = PhotonCloud.Received(bob).Where(m => m.method == "SetPlayerScoreRpc").ToList();
		Assert.Equal(4, sent.Count);
		var last = new UnitySerializer((byte[])sent[3].args[1]);
		Assert.Equal(new object[] { bob.ID, 1, 3 }, new object[] { sent[3].args[0], last.DeserializeInt(), last.DeserializeInt() });
		Assert.Equal(2, PhotonCloud.Received(PhotonCloud.AddPlayer("Cid")).Count(m => m.method == "SetPlayerScoreRpc"));
	}
}
