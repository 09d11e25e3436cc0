using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A mission of the level: its description, the goal shown to the player, the queue of audio
/// events, and the passing on to the next phase through the mission's state machine.
/// </summary>
public class Mission : MonoBehaviour
{
	public const string NEXT_PHASE_EVENT = "NEXT_PHASE";

	public string description;
	public string longDescription;

	/// <summary>
	/// True while the astronaut is outside the station; station entries are then ignored.
	/// </summary>
	public bool outside;

	public bool passed { get; private set; }

	public Checklist checklist = new Checklist();

	public ScriptableEventQueue scriptableEventQueue = new ScriptableEventQueue();

	public string LocalDescription
	{
		get { return Localization.Get(description); }
	}

	public GameObject self
	{
		get { return gameObject; }
	}

	/// <summary>
	/// A passed game goes on to the next mission phase.
	/// </summary>
	public void PassGame(bool passed)
	{
		this.passed = passed;
		if (passed)
			StartNextMissionPhase();
	}

	/// <summary>
	/// Sends NEXT_PHASE from the current screen of the mission's state machine.
	/// </summary>
	public void StartNextMissionPhase()
	{
		RepairISSTSM machine = GetComponent<RepairISSTSM>();
		if (machine.currentScreens.Count == 0)
		{
			Debug.LogError(name + ": no current phase to go on from");
			return;
		}
		machine.SendEvent(machine.currentScreens[0], NEXT_PHASE_EVENT);
	}

	[System.Serializable]
	public class Checklist
	{
		public string goalText;
	}

	/// <summary>
	/// Audio events of the mission (a pair of clips each), played in turn.
	/// </summary>
	[System.Serializable]
	public class ScriptableEventQueue
	{
		public List<AudioClip[]> events = new List<AudioClip[]>();

		public void AddEvent(AudioClip trunkClip, AudioClip crewClip)
		{
			events.Add(new AudioClip[] { trunkClip, crewClip });
			Debug.Log("Mission event queued: " + (trunkClip != null ? trunkClip.name : "-") + " / " + (crewClip != null ? crewClip.name : "-"));
		}
	}
}
