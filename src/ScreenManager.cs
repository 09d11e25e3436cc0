using System.Collections.Generic;
using UnityEngine;
using Spaghetti;

public class ScreenManager : SpaghettiMachine {
	
	public TextAsset interfaceDefinition;
	
	List<Panel> allpanels;
	
	public List<InterfaceScreen> currentScreens;
	
	List<ISpaghettiStateManager> stateManagers = new List<ISpaghettiStateManager>();
	List<InterfaceScreen> del;

	protected override TextAsset Definition { get { return interfaceDefinition; } }

	/// <summary>
	/// The first screen of the interface definition opens when the scene starts.
	/// </summary>
	void Start() {
		JumpToScreen(StartScreenName);
	}
	
	/// <summary>
	/// The event is looked up on the caller's current panel instruction, so the panel must be set
	/// first.
	/// </summary>
	public void SendEvent(InterfaceScreen caller, string eventName) {
		var panel = caller.panel;
		var lookup = panel.instruction.PerformLookup(eventName);
		// A missing event is logged and ignored; nothing jumps.
		if (lookup == null) {
			Debug.LogError(this.GetType().Name + ": " + eventName + " could not be found." +
			    "This means that a panel either didn't have a matching event or this method" +
			    " was called before the panel represented by this script was activated.");
			return;
		}
		// Slot entries cause a jump by name; Instruction entries take no action here.
		foreach (var item in lookup) {
			if (item is Instruction) {
			}
			else if (item is Spaghetti.Slot) {
				JumpToScreen(item.name);				
			}
		}
	}
	
	public void JumpToScreen(string screenName) {
		List<InterfaceScreen> screens = CreateState(screenName).panel.screens;
		if (screens.Count == 0) {
			Debug.LogError(this.GetType().Name + ": no screen named " + screenName + " to jump to.");
			return;
		}
		JumpToScreen(screens[0]);
	}
	
	/// <summary>
	/// The current screens are deactivated and switched off, then the screen's panel becomes the
	/// current state: its screens are switched on, greeted the first time (HelloMaster) and
	/// activated. Every subscribed state manager gets the new list of current screens.
	/// </summary>
	public void JumpToScreen(InterfaceScreen screen) {
		ClearCurrentScreen();
		foreach (var current in currentScreens.ToArray()) {
			Deactivate(current);
		}
		CurrentState = CreateState(screen.name);
		foreach (var next in CurrentState.panel.screens) {
			Activate(next);
		}
		CurrentState.NotifyEnter();
		foreach (var manager in stateManagers.ToArray()) {
			manager.UpdateState(currentScreens);
		}
	}
	
	public override void ActivateScreen(State state) {
		JumpToScreen(state.name);
	}
	
	public void Activate(InterfaceScreen screen) {
		// Adding a screen twice lists it twice; Remove drops only the first copy.
		currentScreens.Add(screen);
	}
	
	public void Deactivate(InterfaceScreen screen) {
		currentScreens.Remove(screen);
	}
	
	public void Subscribe(ISpaghettiStateManager manager) {
		if (!stateManagers.Contains(manager))
			stateManagers.Add(manager);
	}
	
	public void Unsubscribe(ISpaghettiStateManager manager) {
		stateManagers.Remove(manager);
	}
}
