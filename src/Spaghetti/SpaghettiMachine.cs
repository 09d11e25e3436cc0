using System.Collections.Generic;
using UnityEngine;

namespace Spaghetti {

/// <summary>
/// A state machine of screens. Its screen graph comes from an interface definition (a text asset):
/// one panel per screen, named as the screen's GameObject, and per panel the events it answers:
///
///   # comment
///   [Initialize]            a panel; the first one is where the machine starts
///   refresh = Lobby         an event and what it leads to: slots (screens to jump to, comma separated)
///   help = !ShowHelp        an item with "!" is an instruction (taken no action on by a jump)
///
/// A state is a panel taken as a place of the machine; entering it opens the panel's screens.
/// </summary>
public class SpaghettiMachine : MonoBehaviour {

	Dictionary<string, Panel> panels;
	string startPanel;
	Dictionary<string, State> states = new Dictionary<string, State>();

	public State CurrentState { get; set; }

	/// <summary>The interface definition the machine reads (held by the subclass).</summary>
	protected virtual TextAsset Definition { get { return null; } }

	/// <summary>The GameObject under which the screens of the panels are found.</summary>
	protected virtual Transform PanelRoot { get { return transform; } }

	/// <summary>Name of the first panel of the definition.</summary>
	public string StartScreenName {
		get { LoadPanels(); return startPanel; }
	}

	/// <summary>The panel of that name; a name the definition does not hold gets a panel with no events.</summary>
	public Panel GetPanel(string name) {
		LoadPanels();
		Panel panel;
		if(!panels.TryGetValue(name, out panel)) {
			panel = new Panel(this, name);
			panels[name] = panel;
		}
		return panel;
	}

	/// <summary>The state of that name, made the first time it is asked for.</summary>
	public State CreateState(string name) {
		State state;
		if(!states.TryGetValue(name, out state)) {
			state = new State(this, name, GetPanel(name));
			states[name] = state;
		}
		return state;
	}

	/// <summary>Forgets the states and the screens found by name, so both are made / found again.</summary>
	public void ReInitNames() {
		states.Clear();
		LoadPanels();
		foreach(Panel panel in panels.Values)
			panel.ForgetScreens();
	}

	/// <summary>The screens of the current state are closed; the state stays current.</summary>
	public void ClearCurrentScreen() {
		if(CurrentState != null)
			CurrentState.NotifyLeave();
	}

	/// <summary>Leaves the current state and enters the given one.</summary>
	public virtual void ActivateScreen(State state) {
		ClearCurrentScreen();
		CurrentState = state;
		CurrentState.NotifyEnter();
	}

	/// <summary>Goes back to the first panel of the definition.</summary>
	public void ActivateStartScreen() {
		ActivateScreen(CreateState(StartScreenName));
	}

	/// <summary>The screens on GameObjects of that name under the panel root (active or not), else in the scene.</summary>
	internal List<InterfaceScreen> FindScreens(string name) {
		var found = new List<InterfaceScreen>();
		if(PanelRoot != null)
			FindScreens(PanelRoot, name, found);
		if(found.Count == 0) {
			foreach(InterfaceScreen screen in FindObjectsOfType(typeof(InterfaceScreen)))
				if(screen.name == name) found.Add(screen);
		}
		return found;
	}

	static void FindScreens(Transform parent, string name, List<InterfaceScreen> found) {
		foreach(Transform child in parent) {
			if(child.name == name)
				found.AddRange(child.GetComponents<InterfaceScreen>());
			FindScreens(child, name, found);
		}
	}

	void LoadPanels() {
		if(panels != null) return;
		panels = new Dictionary<string, Panel>();
		TextAsset definition = Definition;
		if(definition == null) return;
		Panel current = null;
		foreach(string raw in definition.text.Split('\n')) {
			string line = raw.Trim();
			if(line.Length == 0 || line.StartsWith("#")) continue;
			if(line.StartsWith("[") && line.EndsWith("]")) {
				current = GetPanel(line.Substring(1, line.Length - 2).Trim());
				if(startPanel == null) startPanel = current.name;
				continue;
			}
			int eq = line.IndexOf('=');
			if(current == null || eq < 0) {
				Debug.LogError(GetType().Name + ": " + definition.name + ": line not understood: " + line);
				continue;
			}
			var items = new List<Element>();
			foreach(string part in line.Substring(eq + 1).Split(',')) {
				string item = part.Trim();
				if(item.Length == 0) continue;
				if(item.StartsWith("!")) items.Add(new Instruction(item.Substring(1).Trim()));
				else items.Add(new Slot(item));
			}
			current.instruction.Add(line.Substring(0, eq).Trim(), items);
		}
	}
}

}
