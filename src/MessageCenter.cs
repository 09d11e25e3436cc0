using UnityEngine;

/// <summary>
/// Posts game messages; every post is logged.
/// </summary>
public static class MessageCenter
{
	public static void Post(object message)
	{
		Debug.Log("MessageCenter: " + message);
	}
}

/// <summary>
/// An objective was completed; destroyed tells whether its building was removed.
/// </summary>
public class ObjectiveCompletedMessage
{
	public bool destroyed;
	public string key;
	public bool silent;

	public ObjectiveCompletedMessage(bool destroyed, string key, bool silent)
	{
		this.destroyed = destroyed;
		this.key = key;
		this.silent = silent;
	}

	public override string ToString()
	{
		return "ObjectiveCompleted " + key;
	}
}
