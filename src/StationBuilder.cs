using UnityEngine;

public enum StationHullType
{
	None,
	Alpha,
	Beta,
	Gamma
}

/// <summary>
/// Finds the station parts of the scene.
/// </summary>
public static class StationBuilder
{
	/// <summary>
	/// The refill station of that hull type; null when the scene has none.
	/// </summary>
	public static OxygenRefillStation GetRefillStationByType(StationHullType type)
	{
		foreach (OxygenRefillStation station in Object.FindObjectsOfType<OxygenRefillStation>())
		{
			if (station.hullType == type)
				return station;
		}
		return null;
	}
}
