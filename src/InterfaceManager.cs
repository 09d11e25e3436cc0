using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spaghetti;

/// <summary>
/// Opens and closes screens outside the state machine's jumps: screens register here, and are then
/// found and opened by their type.
/// </summary>
public class InterfaceManager : MonoBehaviour {
	static InterfaceManager instance;

	/// <summary>The scene's InterfaceManager, made on its own GameObject if the scene has none.</summary>
	public static InterfaceManager Instance {
		get {
			if(instance == null) instance = FindObjectOfType(typeof(InterfaceManager)) as InterfaceManager;
			if(instance == null) instance = new GameObject("InterfaceManager").AddComponent<InterfaceManager>();
			return instance;
		}
	}

	List<InterfaceScreen> screens = new List<InterfaceScreen>();

	/// <summary>The screen opened last that is still open.</summary>
	public InterfaceScreen CurScreen {
		get {
			List<InterfaceScreen> active = InterfaceScreen.activeScreens;
			return active.Count > 0 ? active[active.Count - 1] : null;
		}
	}

	public void RegisterScreen(InterfaceScreen screen) {
		if(!screens.Contains(screen))
			screens.Add(screen);
	}

	/// <summary>The registered screen of that type, or the screen of that type beside or under a registered one.</summary>
	public InterfaceScreen GetScreenByType(Type type) {
		foreach(InterfaceScreen registered in screens) {
			if(registered == null) continue;
			InterfaceScreen screen = registered.gameObject.GetComponentInChildren(type, true) as InterfaceScreen;
			if(screen != null) return screen;
		}
		return null;
	}

	/// <summary>
	/// Switches the screen of that type on and activates it, greeting it first if no panel has yet;
	/// the screens already open stay open.
	/// </summary>
	public void OpenScreen(Type type) {
		InterfaceScreen screen = GetScreenByType(type);
		if(screen == null) {
			Debug.LogError("InterfaceManager: no screen of type " + type.Name + " is registered.");
			return;
		}
		if(InterfaceScreen.activeScreens.Contains(screen)) return;
		screen.gameObject.SetActive(true);
		if(screen.panel == null) {
			SpaghettiMachine machine = FindObjectOfType(typeof(SpaghettiMachine)) as SpaghettiMachine;
			screen.HelloMaster(machine != null ? machine.GetPanel(screen.name) : null);
		}
		screen.OnPanelActivated(screen.panel);
	}

	/// <summary>
	/// Deactivates the screen at once (so the plain call closes it too); the routine returned, run as a
	/// coroutine, calls onClosed on the next frame. The GameObject stays on, so a coroutine of the
	/// closed screen itself still runs.
	/// </summary>
	public IEnumerator CloseScreen(InterfaceScreen screen, Action onClosed = null) {
		if(InterfaceScreen.activeScreens.Contains(screen))
			screen.OnPanelDeactivated(screen.panel);
		return Closed(onClosed);
	}

	IEnumerator Closed(Action onClosed) {
		yield return null;
		if(onClosed != null) onClosed();
	}
}
