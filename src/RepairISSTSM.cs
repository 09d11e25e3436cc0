/*
 * State machine that drives the repair mission's interface screens. States come from the
 * interfaceDefinition asset, and the machine starts in state "GO". Init hands the character's
 * oxygen, controls, state manager and callback to every mission screen under the panel root.
 * SendEvent fires events on the current state and on the subscribed state managers, then rebuilds
 * currentScreens. Restart leaves the current state, re-initialises all names and enters a fresh
 * "GO" state.
 */
using UnityEngine;
using System.Collections.Generic;
using Spaghetti;

public class RepairISSTSM : SpaghettiMachine
{
	public 	TextAsset 					interfaceDefinition = null;
	[SerializeField]
	private GameObject					rootPanelGameObject = null;
	
	private List<Panel>					allpanels			= null;
	public	List<InterfaceScreen>		currentScreens;
	
	/// <summary>
	/// At most one manager of each type is kept, because Subscribe replaces a manager of the same
	/// type.
	/// </summary>
	List<ISpaghettiStateManager> stateManagers = new List<ISpaghettiStateManager>();
	List<InterfaceScreen> del;

	protected override TextAsset Definition { get { return interfaceDefinition; } }

	/// <summary>
	/// Without an assigned root panel, the machine's own transform serves as the panel root.
	/// </summary>
	protected override Transform PanelRoot { get { return rootPanelGameObject != null ? rootPanelGameObject.transform : transform; } }

	void Start()
	{
		State goState = CreateState("GO");
		this.CurrentState = goState;
		// The "GO" state is entered at Start, so its entry actions run before the first frame.
		this.CurrentState.NotifyEnter();
	}
	
	/// <summary>
	/// Hands the character's oxygen, controls and manager to every mission screen of the machine.
	/// </summary>
	public void Init(Oxygen oxygen, AstronautInputController controls, CharacterStateManager characterStateManager, System.Action onOxygenDepleted)
	{
		// Passing true includes inactive screens, so hidden panels also receive the character's
		// references.
		foreach(BaseMissionInterfaceScreen screen in PanelRoot.GetComponentsInChildren<BaseMissionInterfaceScreen>(true))
			screen.InitVars(oxygen, controls, characterStateManager, onOxygenDepleted);
	}

	public void Restart()
	{
		// The old state gets its leave notification before the names are re-initialised and the
		// new "GO" state is created.
		this.CurrentState.NotifyLeave();
				
		this.ReInitNames();
		
		State goState = CreateState("GO");
		this.CurrentState = goState;
				
		var screens = GameObject.FindObjectsOfType(typeof(InterfaceScreen)) as InterfaceScreen[];
		
		// Each InterfaceScreen in the scene re-initialises its name before the new state is
		// entered.
		foreach(var screen in screens)
			screen.ReInitName();
		
		this.CurrentState.NotifyEnter();
	}

	public void SendEvent(InterfaceScreen caller, string eventName)
	{
		// Do some special handling for what should be generic events
		Transition transition = CurrentState.GetTransition(eventName);
		
		// if transition doesn't exist, we don't include all the baggage of the "0" or "-1"
		if(transition != null)
		{
			// When the transition exists, three events go to the state in order: the caller's
			// instance id as text, the caller's object name, then eventName.
			int id = caller.GetInstanceID();
			
			// own transition
			CurrentState.SendEvent(id.ToString());
			
			// name transition
			if(caller.name != null)
			{
				CurrentState.SendEvent(caller.name);
			}

			// basic transition
			CurrentState.SendEvent(eventName);

			// otherwise, fire events using this machine.
			ISpaghettiStateManager[] managersArray	= stateManagers.ToArray();
			foreach (ISpaghettiStateManager stateManager in managersArray) 
			{
				stateManager.FireStateEvent(eventName);
			}
		
		}
		else
		{	
			// When eventName has no transition, its "_OFF" form is tried. For example, "ENTER"
			// becomes "ENTER_OFF", sent with and without the caller's name.
			string offEventName = eventName + "_OFF";
			
			transition = CurrentState.GetTransition(offEventName);
			
			if(transition != null)
			{
				// name transition
				if(caller.name != null)
				{
					CurrentState.SendEvent(caller.name + "_OFF");
				}
				
				// basic transition
				CurrentState.SendEvent(offEventName);
			}
		}

		// Whichever branch ran, currentScreens is rebuilt from every InterfaceScreen in the scene.
		InterfaceScreen[] screens = (InterfaceScreen[])GameObject.FindObjectsOfType(typeof(InterfaceScreen));

		// The search starts at 0, so screens with a negative priority are never picked. With
		// priorities 1, 3 and 3, the two screens at 3 become current.
		float priority = 0.0f;
		foreach(InterfaceScreen screen in screens)
		{
			if(screen.priority > priority)
			{
				priority = screen.priority;
			}
		}
		
		currentScreens.Clear();
		foreach(InterfaceScreen screen in screens)
		{
			if(screen.priority == priority)
			{
				this.currentScreens.Add(screen);
			}
		}
	}
	
	public void JumpToScreen(InterfaceScreen screen)
	{
		// The current screen is cleared even when the state turns out to be unchanged below.
		ClearCurrentScreen();
		
		State state		= CreateState(screen.name);
		
		// Jumping to the state that is already current does not re-enter it.
		if(state == CurrentState)
			return;
		
		CurrentState	= state;
		CurrentState.NotifyEnter();
	}
	
	public void Activate(InterfaceScreen screen)
	{
			// Duplicates are not checked, so activating a screen twice lists it twice.
			currentScreens.Add(screen);
	}
	
	public void Deactivate()
	{
		currentScreens.Clear();
	}
	
	public void Deactivate(InterfaceScreen screen)
	{
		if(currentScreens.Contains(screen))
			currentScreens.Remove(screen);	
	}
	
	public void Subscribe(ISpaghettiStateManager manager)
	{
		foreach (ISpaghettiStateManager stateManager in stateManagers)
		{
			// A manager of the same type is removed first. The loop breaks right after the
			// removal, so the list is not enumerated after it changes.
			if (stateManager.GetType().Equals(manager.GetType()))
			{
				stateManagers.Remove(stateManager);
				break;
			}
			
		}

		stateManagers.Add(manager);

	}

	public void Unsubscribe(ISpaghettiStateManager manager)
	{
		// Removing a manager that is not subscribed does nothing.
		if (stateManagers.Contains(manager))
		{
			stateManagers.Remove(manager);
		}
	}
}
