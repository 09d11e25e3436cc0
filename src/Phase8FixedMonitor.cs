using UnityEngine;
using System.Collections.Generic;

public class Phase8FixedMonitor : MonoBehaviour
{
	/// <summary>
	/// The last entry is the screen on top and is the only one drawn.
	/// </summary>
	List<InterfaceScreen>		requesters			= new List<InterfaceScreen>();
	/// <summary>
	/// Maps each screen to whether it is finished.
	/// </summary>
	Dictionary<InterfaceScreen, bool>	required	= new Dictionary<InterfaceScreen, bool>();

	// gui
	public GUIStyleAsset counterGuiStyle;
	public GUIStyleAsset textGuiStyle;
	public Texture2D				gradientOverlay;

	private int						finished		= 0;

	void Awake()
	{
	}
	
	public void Reset()
	{
		requesters.Clear();
		required.Clear();
		finished	= 0;
	}
	
	public void Register(InterfaceScreen screen)
	{
		// Registering always starts the screen as unfinished and recalculates the finished level.
		UnFinish(screen);
		required[screen]	= false;
		DebugConsole.Log("Monitor maximum required priority " + Mathf.RoundToInt(screen.priority),LogLevel.Debug32);
	}
	
	private void RecalcFinished()
	{
		// finished is the highest rounded priority among finished requesters. For example,
		// finished priorities 2.4 and 3.6 give 4. Screens not in requesters are ignored.
		int biggestFinished	= 0;
		
		foreach(InterfaceScreen screen in requesters)
		{
			// Throws KeyNotFoundException if a requester was never registered.
			if(required[screen])
			{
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
	

	/// <summary>
	/// A requester is added only once. Calling this again does not move it to the top.
	/// </summary>
	public void RequestHUD(InterfaceScreen requester)
	{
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
		
		// The top requester is registered lazily on its first draw.
		if(!required.ContainsKey(requesters[requesters.Count - 1]))
		{
			Register(requesters[requesters.Count - 1]);
		}
		
		// The panel is hidden once the finished level reaches the top screen's priority.
		if(requesters[requesters.Count - 1].priority <= finished)
			return;
		
		float width		= 365;
		float height 	= 310;

		GUI.depth		= -1;
		GUI.DrawTexture(new Rect(35, 45, width,height), gradientOverlay);
		GUI.Label(new Rect(100, 25, 200, 50), string.Format("{0}", requesters[requesters.Count - 1].name), textGuiStyle.style);
	}

}
