using System.Collections.Generic;
using UnityEngine;
using Spaghetti;

public class ScreenManager : SpaghettiMachine {
	
	public TextAsset interfaceDefinition;
	
	List<Panel> allpanels;
	
	public List<InterfaceScreen> currentScreens;
	
	List<ISpaghettiStateManager> stateManagers;
	List<InterfaceScreen> del;
	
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
		
	}
	
	public void JumpToScreen(InterfaceScreen screen) {
		
	}
	
	public void Activate(InterfaceScreen screen) {
		// Adding a screen twice lists it twice; Remove drops only the first copy.
		currentScreens.Add(screen);
	}
	
	public void Deactivate(InterfaceScreen screen) {
		currentScreens.Remove(screen);
	}
	
	public void Subscribe(ISpaghettiStateManager manager) {
		
	}
	
	public void Unsubscribe(ISpaghettiStateManager manager) {
		
	}
}
