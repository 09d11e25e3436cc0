using System.Collections.Generic;
using UnityEngine;

namespace Game.Core
{
	/// <summary>
	/// A galaxy of the world: its mission nodes (the current one by index), its planet and ship
	/// instances by name and the objective being played.
	/// </summary>
	public class Galaxy
	{
		public int CurrentMissionNodeIndex;
		public List<MissionNode> missionNodes = new List<MissionNode>();
		public List<PlanetInstance> instances = new List<PlanetInstance>();
		public Objective currentObjective = new Objective();
		public bool stationsThings;

		public MissionNode GetMissionNode(int index) { return missionNodes[index]; }

		/// <summary>The instance of that name, null when the galaxy has none.</summary>
		public PlanetInstance GetInstanceByName(string name) { return instances.Find(i => i.name == name); }

		public Objective GetCurrentObjective() { return currentObjective; }

		public bool IsCurrentMissionAMissionWhereYouStationThings() { return stationsThings; }
	}

	/// <summary>A mission node: the mission component that plays it, its assets, the planet and object at its target.</summary>
	public class MissionNode
	{
		public Mission mission;
		public Dictionary<string, object> Assets = new Dictionary<string, object>();
		public string NameOfPlanetAtTargetNode;
		public GameObject GameObjectAtTargetNode;

		public T GetMission<T>() where T : Mission { return mission as T; }
	}

	/// <summary>A planet of the galaxy, at the point NodeID of the active context.</summary>
	public class PlanetInstance
	{
		public string name;
		public string NodeID;
		public GameObject celestialSpaceObjectElem;
	}

	/// <summary>The objective being played; Troubleshoot marks the node that is being put right.</summary>
	public class Objective
	{
		public MissionNode troubleshootNode;

		public void Troubleshoot(MissionNode node) { troubleshootNode = node; }
	}

	/// <summary>The context whose points the galaxy's nodes stand at (their parent in the scene).</summary>
	public static class Core
	{
		public static Transform ActiveContext;
	}
}
