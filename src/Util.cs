using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Small scene and coroutine helpers shared by the mission scripts.
/// </summary>
public static class Util
{
	/// <summary>
	/// Waits a random time between min and max seconds. onStart gets (count, passed, max) at once,
	/// with max the chosen wait; onDone runs when the wait is over.
	/// </summary>
	public static IEnumerator TimedCoroutine(float min, float max, Action<int, float, float> onStart, Action onDone = null)
	{
		float wait = UnityEngine.Random.Range(min, max);
		if (onStart != null)
			onStart(0, 0f, wait);
		float passed = 0f;
		while (passed < wait)
		{
			yield return null;
			passed += Time.deltaTime;
		}
		if (onDone != null)
			onDone();
	}

	/// <summary>
	/// The first T in the children of the GameObject with that name; null when either is missing.
	/// </summary>
	public static T GetComponentInChildren<T>(string name) where T : Component
	{
		GameObject go = GameObject.Find(name);
		return go == null ? null : go.GetComponentInChildren<T>();
	}

	/// <summary>
	/// The GameObject at the path below parent; null when there is none.
	/// </summary>
	public static GameObject GetGameObject(GameObject parent, string path)
	{
		Transform child = parent.transform.Find(path);
		return child == null ? null : child.gameObject;
	}
}
