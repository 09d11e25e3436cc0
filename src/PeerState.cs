/// <summary>
/// Values are implicit, from Uninitialized at 0 up to ConnectedToMaster at 19. The declaration
/// order does not follow the order a client moves through these states, so don't compare states
/// with less-than or greater-than.
/// </summary>
public enum PeerState
{
	/// <summary>This client is created but not yet connected (or connecting).</summary>
    Uninitialized,
	/// <summary>The peer was set up.</summary>
    PeerCreated,
	/// <summary>Trying to connect</summary>
    Connecting,
	/// <summary>The low level connection to a Photon server is established.</summary>
    Connected,
	/// <summary>The client is waiting in a queue.</summary>
    Queued,
	/// <summary>The client is authenticated.</summary>
    Authenticated,
	/// <summary>The client joined the lobby.</summary>
    JoinedLobby,
	/// <summary>The client disconnects from the Master Server.</summary>
    DisconnectingFromMasterserver,
	/// <summary>The client is connecting to a Game Server (where Rooms are hosted).</summary>
    ConnectingToGameserver,
	/// <summary>The client is connected to a Game Server.</summary>
    ConnectedToGameserver,
	/// <summary>The client is joining a room. It might create it if it doesn't exist.</summary>
    Joining,
	/// <summary>The client has joined a room and is ready to exchange events with other clients.</summary>
    Joined,
	/// <summary>The client is leaving a room.</summary>
    Leaving,
	/// <summary>The client disconnects from the Game Server.</summary>
    DisconnectingFromGameserver,
    /// <summary>The client is connecting to the Master Server.</summary>
    ConnectingToMasterserver,
	/// <summary>The client is connected to the Master Server after leaving a Game Server.</summary>
    ConnectedComingFromGameserver,
    /// <summary>The client is queued on the Master Server after leaving a Game Server.</summary>
    QueuedComingFromGameserver,
	/// <summary>The client knows, that it will disconnect and can't do/start anything now.</summary>
    Disconnecting,
	/// <summary>The client is not connected.</summary>
    Disconnected,
    /// <summary>
    /// Added after Disconnected, so it holds the highest number; adding members before it renumbers
    /// it.
    /// </summary>
    ConnectedToMaster,
}
