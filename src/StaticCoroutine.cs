using System.Collections;
using UnityEngine;

/// <summary>Runs a coroutine for code that is no MonoBehaviour.</summary>
public static class StaticCoroutine
{
	public static Coroutine Start(IEnumerator routine)
	{
		return Coroutines.instance.StartCoroutine(routine);
	}
}
