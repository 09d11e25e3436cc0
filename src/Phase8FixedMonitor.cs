/*
 * Repair counter and HUD overlay for the mission. Screens call RequestHUD to add themselves, and
 * the last one added is the one displayed. The required map records which screens are finished.
 * RecalcFinished turns that into the highest rounded priority among the finished requesters. OnGUI
 * draws the overlay, with the top requester's name and CurrentCount, only while that requester's
 * priority is above this finished level. The static methods work through the instance stored in
 * Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class Phase8FixedMonitor : MonoBehaviour
{
	/// <summary>
	/// Screens are kept in request order, and the last entry is the one the overlay shows.
	/// </summary>
	List<InterfaceScreen>		requesters			= new List<InterfaceScreen>();
	Dictionary<InterfaceScreen, bool>	required	= new Dictionary<InterfaceScreen, bool>();

	// gui
	public GUIStyleAsset counterGuiStyle;
	public GUIStyleAsset textGuiStyle;
	public Texture2D				gradientOverlay;

	/// <summary>
	/// finished is the highest rounded priority among finished requesters, or 0 when none is
	/// finished.
	/// </summary>
	private int						finished		= 0;

	private static Phase8FixedMonitor	instance;

	/// <summary>
	/// Number of repairs counted so far.
	/// </summary>
	public int CurrentCount { get; set; }

	void Awake()
	{
		// Each Awake overwrites instance, so the static calls reach the monitor that woke last.
		instance = this;
	}

	/// <summary>
	/// The mission starts again: the monitor is emptied and the mission's state machine restarted.
	/// </summary>
	public static void OnMissionRestart()
	{
		// Reset clears the requesters and finished state but not the counter, so the counter is
		// zeroed separately below.
		instance.Reset();
		instance.CurrentCount = 0;
		RepairISSTSM machine = instance.GetComponent<RepairISSTSM>();
		// The machine is restarted only when a RepairISSTSM sits on the same object as the
		// monitor.
		if (machine != null)
			machine.Restart();
	}

	public static void OnPickupSpecimenContainer()
	{
		// Picking up a specimen container adds one to the same counter that fix points use.
		instance.CurrentCount++;
		DebugConsole.Log("Monitor specimen container picked up, count " + instance.CurrentCount, LogLevel.Debug32);
	}

	/// <summary>
	/// The repair counter ran out: the count starts again.
	/// </summary>
	public void onPhase8CounterExpire()
	{
		CurrentCount = 0;
		DebugConsole.Log("Monitor counter expired", LogLevel.Debug32);
	}
	
	public void Reset()
	{
		// CurrentCount is not touched here.
		requesters.Clear();
		required.Clear();
		finished	= 0;
	}
	
	public void Register(InterfaceScreen screen)
	{
		// A registered screen always starts unfinished.
		UnFinish(screen);
		required[screen]	= false;
		DebugConsole.Log("Monitor maximum required priority " + Mathf.RoundToInt(screen.priority),LogLevel.Debug32);
	}
	
	private void RecalcFinished()
	{
		int biggestFinished	= 0;
		
		// Only requesters count. For example, requesters A (priority 2, finished) and B (priority
		// 3, unfinished) give finished = 2.
		foreach(InterfaceScreen screen in requesters)
		{
			if(required[screen])
			{
				// Priorities are rounded, so 2.4 counts as 2 and 2.6 as 3.
				biggestFinished	= Mathf.Max(biggestFinished, Mathf.RoundToInt(screen.priority));
			}
		}
		
		finished	= biggestFinished;
		Debug.Log("Monitor finished " + finished);
	}

	public void Finish(InterfaceScreen screen)
	{
		required[screen]	= true;
		RecalcFinished();
		DebugConsole.Log("Monitor Finished " + Mathf.RoundToInt(screen.priority),LogLevel.Debug32);
	}
	
	public void UnFinish(InterfaceScreen screen)
	{
		required[screen]	= false;
		RecalcFinished();
		DebugConsole.Log("Monitor UnFinished " + Mathf.RoundToInt(screen.priority),LogLevel.Debug32);
	}
	

	public void RequestHUD(InterfaceScreen requester)
	{
		// A screen is added at most once. Requesting again does not move it to the top.
		if(!requesters.Contains(requester))
		{
			requesters.Add(requester);
		}
	}
	
	public void ReleaseHUD(InterfaceScreen requester)
	{
		if(requesters.Contains(requester))
		{
			requesters.Remove(requester);
		}
	}
	
	private void OnGUI()
	{
		if(requesters.Count == 0)
			return;
		
		// A requester is registered lazily, the first time it is on top.
		if(!required.ContainsKey(requesters[requesters.Count - 1]))
		{
			Register(requesters[requesters.Count - 1]);
		}
		
		// With finished = 2, a top requester of priority 3 is drawn. Once that requester finishes,
		// finished becomes 3 and the overlay is hidden.
		if(requesters[requesters.Count - 1].priority <= finished)
			return;
		
		float width		= 365;
		float height 	= 310;

		// GUI.depth -1 draws this overlay in front of GUI drawn at higher depths.
		GUI.depth		= -1;
		GUI.DrawTexture(new Rect(35, 45, width,height), gradientOverlay);
		// The label shows the top requester's object name.
		GUI.Label(new Rect(100, 25, 200, 50), string.Format("{0}", requesters[requesters.Count - 1].name), textGuiStyle.style);
		GUI.Label(new Rect(100, 75, 200, 50), CurrentCount.ToString(), counterGuiStyle.style);
	}

}
