/// <summary>
/// Backed by byte: values are 0, 1 and 2 in declaration order, so inserting a member shifts the
/// later numbers.
/// </summary>
public enum MatchmakingMode : byte {
	/// <summary>
	/// Fills up rooms (oldest first) to get players together as fast as possible. Default.
	/// </summary>
	/// <remarks>
	/// Makes most sense with MaxPlayers > 0 and games that can only start with enough players.
	/// </remarks>
	FillRoom,

	/// <summary>
	/// Distributes players across available rooms sequentially but takes filter into account.
	/// </summary>
	SerialMatching,

	/// <summary>
	/// Joins a (fully) random room. Expected properties must match but aside from this, any available room might be selected.
	/// </summary>
	RandomMatching
}
