using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the waypoints that stay on the HUD across screens until Clear removes them.
/// </summary>
public class HUDObjectController : MonoBehaviour
{
	private static HUDObjectController _instance;

	private List<Waypoint> persistent = new List<Waypoint>();

	public static HUDObjectController GetInstance()
	{
		if (_instance == null)
			_instance = new GameObject("HUDObjectController").AddComponent<HUDObjectController>();
		return _instance;
	}

	public void RegisterPersistentHUDObject(Waypoint waypoint)
	{
		RegisterPersistentHUDObject(waypoint, null);
	}

	/// <summary>
	/// The waypoint is put under parent when one is given, and its graphics go on the HUD.
	/// </summary>
	public void RegisterPersistentHUDObject(Waypoint waypoint, Transform parent)
	{
		if (parent != null)
			waypoint.transform.parent = parent;
		if (WaypointMarkerHUD.instance != null)
			waypoint.Activate();
		persistent.Add(waypoint);
	}

	public void Clear()
	{
		foreach (Waypoint waypoint in persistent)
		{
			if (waypoint != null)
				Destroy(waypoint.gameObject);
		}
		persistent.Clear();
	}
}
