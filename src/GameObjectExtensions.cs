using UnityEngine;

public static class GameObjectExtensions
{
	/// <summary>
	/// GetComponentInParent that logs an error when nothing is found.
	/// </summary>
	public static T GetSafeComponentInParent<T>(this GameObject go) where T : Component
	{
		T component = go.GetComponentInParent<T>();
		if (component == null)
			Debug.LogError(go.name + ": no " + typeof(T).Name + " in its parents");
		return component;
	}
}
