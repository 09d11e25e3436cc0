// Stand-in for Photon PUN (Photon Unity Networking): not Photon itself.
// RoomInfo (a room as the lobby lists it), Room (the room this client is in), RoomOptions, TypedLobby.
using System.Collections.Generic;
using ExitGames.Client.Photon;

public class RoomInfo
{
	public string name { get; internal set; }

	public int playerCount { get { return players.Count; } }

	public byte maxPlayers { get; internal set; }

	public bool open { get; internal set; }

	public bool visible { get; internal set; }

	/// <summary>The room's custom properties (an absent key reads as null).</summary>
	public Hashtable customRoomProperties { get; internal set; }

	// The cloud's side of the room: its players in joining order, its master, its cached events.
	internal readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
	internal readonly List<PhotonCloud.CachedEvent> cache = new List<PhotonCloud.CachedEvent>();
	internal PhotonPlayer master;
	internal int lastActorID;
	internal bool cleanupCacheOnLeave;

	internal RoomInfo(string name, RoomOptions options)
	{
		this.cleanupCacheOnLeave = options.cleanupCacheOnLeave;
		this.name = name;
		this.maxPlayers = (byte)options.maxPlayers;
		this.open = options.isOpen;
		this.visible = options.isVisible;
		this.customRoomProperties = new Hashtable();
		if (options.customRoomProperties != null)
			foreach (var pair in options.customRoomProperties) customRoomProperties[pair.Key] = pair.Value;
	}

	public override string ToString()
	{
		return string.Format("Room: '{0}' {1}/{2} players.", name, playerCount, maxPlayers);
	}
}

public class Room : RoomInfo
{
	internal Room(string name, RoomOptions options) : base(name, options) { }
}

public class RoomOptions
{
	public bool isVisible = true;
	public bool isOpen = true;
	/// <summary>0 means no limit.</summary>
	public int maxPlayers;
	public bool cleanupCacheOnLeave = true;
	public Hashtable customRoomProperties;
}

public class TypedLobby
{
}
