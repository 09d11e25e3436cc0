using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base for components that react to the set of active screens.
/// </summary>
public abstract class SpaghettiStateManager : MonoBehaviour, ISpaghettiStateManager {
	protected ScreenManager screenManager;
	
	protected SpaghettiStateManager() {
		
	}
	
	protected void Awake() {
	}
	
	public abstract void UpdateState(List<InterfaceScreen> activeScreens);
}
