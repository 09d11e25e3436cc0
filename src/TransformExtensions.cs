using UnityEngine;

/// <summary>
/// Hierarchy lookups by name for the animation helpers.
/// </summary>
public static class TransformExtensions
{
	/// <summary>
	/// The names from root (excluded) down to t, joined by '/', as Transform.Find takes them.
	/// </summary>
	public static string GetPath(this Transform t, Transform root)
	{
		string path = "";
		for (Transform p = t; p != null && p != root; p = p.parent)
			path = path.Length == 0 ? p.name : p.name + "/" + path;
		return path;
	}

	/// <summary>
	/// The nearest of t and its parents with that name, or null.
	/// </summary>
	public static Transform GetParentByName(this Transform t, string name)
	{
		for (Transform p = t; p != null; p = p.parent)
		{
			if (p.name == name)
				return p;
		}
		return null;
	}
}
