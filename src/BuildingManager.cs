using UnityEngine;

/// <summary>
/// Buildings of the scene, known by their key (the GameObject's name).
/// </summary>
public static class BuildingManager
{
	/// <summary>
	/// Destroys the building with that key; false when there is none.
	/// </summary>
	public static bool DestroyWithKey(string key)
	{
		GameObject building = GameObject.Find(key);
		if (building == null)
			return false;
		Object.Destroy(building);
		return true;
	}
}
