using System;

/// <summary>
/// Indentifies a system responsible for loading a session's game list.
/// </summary>
public interface ISessionLoader {
	/// <summary>
	/// The event carries the Session, and the session property can also be read.
	/// </summary>
	event Action<Session> onSessionLoaded;
	
    SessionLoaderStatus status { get; }
    Session session { get; }
}
