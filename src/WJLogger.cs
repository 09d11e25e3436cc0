/*
 * Passes a message unchanged to Debug.Log as an ordinary log entry.
 */
using UnityEngine;

public static class WJLogger
{
	public static void Log(string message) { Debug.Log(message); }
}
