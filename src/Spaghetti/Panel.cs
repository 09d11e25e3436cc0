using System.Collections.Generic;

namespace Spaghetti {

/// <summary>
/// One screen of the interface definition: its name (the screen's GameObject name), the events it
/// answers (instruction) and the screens that show it.
/// </summary>
public class Panel {
	public readonly string name;
	public readonly InstructionSet instruction = new InstructionSet();
	/// <summary>The machine that opens and closes this panel.</summary>
	public readonly SpaghettiMachine machine;
	List<InterfaceScreen> found;

	public Panel(SpaghettiMachine machine, string name) {
		this.machine = machine;
		this.name = name;
	}

	/// <summary>The screens of this panel, found by name the first time.</summary>
	public List<InterfaceScreen> screens {
		get {
			if(found == null) found = machine.FindScreens(name);
			return found;
		}
	}

	internal void ForgetScreens() {
		found = null;
	}

	/// <summary>
	/// Shows the screens that are not active yet: each is switched on, greeted the first time it
	/// meets this panel (HelloMaster), then activated.
	/// </summary>
	internal void Enter() {
		foreach(InterfaceScreen screen in screens.ToArray()) {
			if(InterfaceScreen.activeScreens.Contains(screen)) continue;
			screen.gameObject.SetActive(true);
			if(screen.panel != this) screen.HelloMaster(this);
			screen.OnPanelActivated(this);
		}
	}

	/// <summary>Deactivates the active screens and switches them off.</summary>
	internal void Leave() {
		foreach(InterfaceScreen screen in screens.ToArray()) {
			if(!InterfaceScreen.activeScreens.Contains(screen)) continue;
			screen.OnPanelDeactivated(this);
			screen.gameObject.SetActive(false);
		}
	}
}

/// <summary>The events of a panel, each with the items it leads to.</summary>
public class InstructionSet {
	readonly Dictionary<string, List<Element>> events = new Dictionary<string, List<Element>>();

	public void Add(string eventName, List<Element> items) {
		events[eventName] = items;
	}

	/// <summary>The items of the event, or null when the panel has no such event.</summary>
	public List<Element> PerformLookup(string eventName) {
		List<Element> items;
		return events.TryGetValue(eventName, out items) ? items : null;
	}
}

/// <summary>An item of a panel's instruction set.</summary>
public abstract class Element {
	public readonly string name;

	protected Element(string name) {
		this.name = name;
	}
}

/// <summary>A link to another panel: taking it jumps to the panel of that name.</summary>
public class Slot : Element {
	public Slot(string name) : base(name) {
	}
}

/// <summary>A slot that carries values to the panel it leads to.</summary>
public class Context : Slot {
	public readonly Dictionary<string, object> context = new Dictionary<string, object>();

	public Context(string name) : base(name) {
	}
}

/// <summary>A named instruction of a panel; a jump takes no action on it.</summary>
public class Instruction : Element {
	public Instruction(string name) : base(name) {
	}
}

}
