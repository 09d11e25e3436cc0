using System.Collections.Generic;
using Game.Core;
using UnityEngine;

namespace Game.GalaxyBuilder
{
	/// <summary>The galaxies of the world, by name.</summary>
	public class WorldController
	{
		public static readonly WorldController Instance = new WorldController();
		public Dictionary<string, Galaxy> Galaxies = new Dictionary<string, Galaxy>();
	}

	/// <summary>The scenario played: the name of the user's galaxy.</summary>
	public class Scenario
	{
		public static readonly Scenario Instance = new Scenario();
		public string CurrentUserGalaxy;
	}

	/// <summary>A ship of the galaxy with the ruleset it was built by.</summary>
	public class ShipInstance : PlanetInstance
	{
		public ShipRuleset ruleset = new ShipRuleset();
	}

	public class ShipRuleset
	{
		public GameObject ElementPrefab;
	}
}
