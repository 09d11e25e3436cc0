using UnityEngine;

public enum LogLevel
{
	Debug,
	Debug32,
	Debug36
}

/// <summary>
/// The game's debug console: lines go to the engine's log with their level.
/// </summary>
public static class DebugConsole
{
	public static void Log(string message, LogLevel level)
	{
		UnityEngine.Debug.Log("[" + level + "] " + message);
	}
}
