using System.Collections.Generic;
using Game.GalaxyBuilder;
using UnityEngine;

public static class SpaceshipSystemManager
{
	/// <summary>The broken ships, by the prefab of their element.</summary>
	public static Dictionary<GameObject, ShipInstance> BrokenParts = new Dictionary<GameObject, ShipInstance>();
}
