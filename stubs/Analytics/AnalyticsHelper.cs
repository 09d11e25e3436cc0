// Stand-in for the game's analytics service (AnalyticsHelper): events are logged, nothing is sent.
using UnityEngine;

public static class AnalyticsHelper
{
	public static void ContentUnlocked(string contentType, string contentName)
	{
		Debug.Log("Analytics: content unlocked " + contentType + " / " + contentName);
	}
}
