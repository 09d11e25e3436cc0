namespace Spaghetti {

/// <summary>
/// A place of the machine: a panel. Entering it opens the panel's screens, leaving closes them.
/// </summary>
public class State {
	/// <summary>The state entered last, of any machine.</summary>
	public static State LastActive { get; private set; }

	public readonly string name;
	public readonly Panel panel;
	readonly SpaghettiMachine machine;

	public State(SpaghettiMachine machine, string name, Panel panel) {
		this.machine = machine;
		this.name = name;
		this.panel = panel;
	}

	/// <summary>The machine holding this state's screens.</summary>
	public SpaghettiMachine ScreenGroup {
		get { return machine; }
	}

	/// <summary>The transition the event takes from here (to the event's first slot), or null.</summary>
	public Transition GetTransition(string eventName) {
		var lookup = panel.instruction.PerformLookup(eventName);
		if(lookup == null) return null;
		foreach(Element item in lookup) {
			if(item is Slot)
				return new Transition(eventName, this, machine.CreateState(item.name));
		}
		return null;
	}

	/// <summary>Takes the event's transition, if there is one: this state is left and the next entered.</summary>
	public void SendEvent(string eventName) {
		Transition transition = GetTransition(eventName);
		if(transition == null) return;
		NotifyLeave();
		machine.CurrentState = transition.to;
		transition.to.NotifyEnter();
	}

	public void NotifyEnter() {
		LastActive = this;
		panel.Enter();
	}

	public void NotifyLeave() {
		panel.Leave();
	}
}

/// <summary>A move from one state to another on an event.</summary>
public class Transition {
	public readonly string eventName;
	public readonly State from;
	public readonly State to;

	public Transition(string eventName, State from, State to) {
		this.eventName = eventName;
		this.from = from;
		this.to = to;
	}
}

}
