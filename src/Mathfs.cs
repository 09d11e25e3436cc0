using UnityEngine;

public static class Mathfs
{
	/// <summary>The point of that id in the context (its child of that name).</summary>
	public static Transform GetTransformFromPointID(string id, Transform context)
	{
		return context.Find(id);
	}
}
