/*
 * Logs an error, without throwing, when the given condition is false.
 */
using UnityEngine;

public static class d
{
	public static void Assert(bool condition)
	{
		if (!condition) Debug.LogError("Assertion failed");
	}
}
