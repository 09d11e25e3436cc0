using System.Collections.Generic;
using UnityEngine;
using Spaghetti;

/*
The base class for all game screens.
Can deal with low-level details of interfacing with a given instruction set,
but at the most it should know only how to find the ScreenManager.
Code inside methods in this class should be very generic, since game-specific
functionality will be inside subclasses.

Each screen manages its own interface.GameObject.
If you decide to add multiple instances of an interface in the editor, that's fine, but keep scale in mind.
*/
public abstract partial class InterfaceScreen : MonoBehaviour {
	
	public Panel panel { get; private set; }
	protected string mostRecentEvent { get; private set; }

	/// <summary>Of the active screens, those of the highest priority are the current ones (RepairISSTSM).</summary>
	public float priority;

	/// <summary>Set when the screen has done its part (cutscenes).</summary>
	public bool hasFinished;

	static List<InterfaceScreen> active = new List<InterfaceScreen>();

	/// <summary>The screens activated by their panel and not deactivated since, in the order they came.</summary>
	public static List<InterfaceScreen> activeScreens {
		get {
			active.RemoveAll(s => s == null);
			return active;
		}
	}

	/// <summary>The event that Initialize-like screens send to go on to the next screen.</summary>
	public const string RefreshEvent = "refresh";

	ScreenManager manager;

	// Always perform found-by-name actions on Awake.
	// Perform found-by-content actions when registered.
	protected virtual void Awake() {
		// Found by type once at Awake; if no ScreenManager is in the scene, manager stays null and
		// later event calls throw.
		manager = FindObjectOfType(typeof(ScreenManager)) as ScreenManager;
	}
	
	/// <summary>
	/// The panel is stored before Initialize runs, so overrides can already read it.
	/// </summary>
	public void HelloMaster(Panel panel) {
		this.panel = panel;
		Initialize();
	}
	
	/// <summary>
	/// The panel argument is not used; the screen joins activeScreens and its Activate hook runs.
	/// </summary>
	public void OnPanelActivated(Panel panel) {
		activeScreens.Add(this);
		Activate();
	}

	public void OnPanelDeactivated(Panel panel) {
		activeScreens.Remove(this);
		Deactivate();
	}
	
	// Called the first time this script is attached to a panel.
	protected virtual void Initialize() {
		
	}
	
	// Called every time the containing panel gets activated.	
	protected virtual void Activate() {
		
	}
	
	/// <summary>
	/// Called every time the containing panel gets deactivated.
	/// </summary>
	protected virtual void Deactivate() {
		
	}
	
	public void SendEvent(string eventName, params NamedValue[] variables) {
		HandleEvent(eventName, false, variables);
	}
	
	public void SendEvent(string eventName, bool deactivateThis, params NamedValue[] variables) {
		HandleEvent(eventName, deactivateThis, variables);
	}
	
	/// <summary>
	/// Same as SendEvent with deactivateThis set to true.
	/// </summary>
	public void SendSwitchEvent(string eventName, params NamedValue[] variables) {
		HandleEvent(eventName, true, variables);
	}
		
	void HandleEvent(string eventName, bool deactivateThis, params NamedValue[] variables) {
		mostRecentEvent = eventName; // Might be useful in some classes.
		manager.SendEvent(this, eventName);
	}
	
	void ActivateSlot(Slot s, params NamedValue[] variables) {
		// Variables are added only when the slot is a Spaghetti.Context; for other slots they are
		// dropped.
		if (variables.Length > 0 && (s is Spaghetti.Context)) {
			foreach (var item in variables) {
				(s as Spaghetti.Context).context.Add(item.name, item.value);
			}
		}
		// The jump goes by slot name, after any context values are stored.
		manager.JumpToScreen(s.name);
	}
	
	public virtual void Skip() {
		
	}

	/// <summary>The screen is greeted again (HelloMaster) the next time its panel opens.</summary>
	public void ReInitName() {
		panel = null;
	}

	/// <summary>The area the screen draws in: the whole screen.</summary>
	public Rect GetGUIRect() {
		return new Rect(0, 0, Screen.width, Screen.height);
	}

	/// <summary>A rect on a grid of 7 by 5 cells over the screen's area.</summary>
	public Rect GridRect(float x, float y, float width, float height) {
		Rect area = GetGUIRect();
		float cellWidth = area.width / 7f;
		float cellHeight = area.height / 5f;
		return new Rect(area.x + x * cellWidth, area.y + y * cellHeight, width * cellWidth, height * cellHeight);
	}

	/// <summary>Goes on along the panel's refresh event, as the interface definition names it.</summary>
	protected void ForceRefresh() {
		SendEvent(RefreshEvent);
	}

	/// <summary>Closes the screens of the machine's current state (this screen's among them).</summary>
	protected void EndCurrentScreen() {
		panel.machine.ClearCurrentScreen();
	}

	/// <summary>The machine goes back to the first screen of its interface definition.</summary>
	protected void GotoStartScreen() {
		panel.machine.ActivateStartScreen();
	}

	protected void Log(string message) {
		Debug.Log(name + ": " + message);
	}
}
