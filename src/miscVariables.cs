using UnityEngine;

/// <summary>
/// Values shared by the input logs.
/// </summary>
public static class miscVariables
{
	/// <summary>
	/// Seconds since the game started, as the button logs print it.
	/// </summary>
	public static float androidTime
	{
		get { return Time.realtimeSinceStartup; }
	}
}
