using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base for components that react to the set of active screens.
/// </summary>
public abstract class SpaghettiStateManager : MonoBehaviour, ISpaghettiStateManager {
	protected ScreenManager screenManager;
	
	protected SpaghettiStateManager() {
		
	}
	
	/// <summary>
	/// Subscribes with the scene's ScreenManager, if there is one, to hear every change of screens.
	/// </summary>
	protected void Awake() {
		screenManager = FindObjectOfType(typeof(ScreenManager)) as ScreenManager;
		if (screenManager != null)
			screenManager.Subscribe(this);
	}
	
	public abstract void UpdateState(List<InterfaceScreen> activeScreens);

	/// <summary>
	/// The events of the mission's state machine; a manager that reacts to them overrides this.
	/// </summary>
	public virtual void FireStateEvent(string eventName) {
	}
}
