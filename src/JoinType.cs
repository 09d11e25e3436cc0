/// <summary>
/// Three ways a client enters a game: create one, join one, or join a random one.
/// </summary>
internal enum JoinType { 
	CreateGame,
	JoinGame,
	JoinRandomGame, 
}
