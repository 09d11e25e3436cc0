/*
 * Saver that raises onSessionSaved and reports Saving, Error, Done or Idle.
 */
using System;

public interface ISessionSaver {
	
	event Action onSessionSaved;
	
    SessionSaverStatus status { get; }
}
