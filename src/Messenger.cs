using UnityEngine;

/// <summary>
/// Broadcasts a named game message; the message is logged.
/// </summary>
public static class Messenger
{
	public static void Broadcast(string eventType)
	{
		Debug.Log("Messenger: " + eventType);
	}
}
