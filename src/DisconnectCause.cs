/*
 * Reasons a connection ended, as numeric codes; each obsolete name shares its value with its
 * replacement.
 */
using System;

public enum DisconnectCause {
	ExceptionOnConnect = 1023,
	SecurityExceptionOnConnect = 1022,
	[Obsolete("Replaced by clearer: DisconnectByClientTimeout")]
	TimeoutDisconnect = 1040,
	/// <summary>
	/// Because the values are equal, a cast from 1040 matches both this name and the obsolete one.
	/// </summary>
	DisconnectByClientTimeout = 1040,
	InternalReceiveException = 1039,
	[Obsolete("Replaced by clearer: DisconnectByServerTimeout")]
	DisconnectByServer = 1041,
	DisconnectByServerTimeout = 1041,
	DisconnectByServerLogic = 1043,
	DisconnectByServerUserLimit = 1042,
	Exception = 1026,
	/// <summary>
	/// These two codes sit far above the 1022 to 1043 range of the others.
	/// </summary>
	InvalidRegion = 32756,
	MaxCcuReached = 32757
}
