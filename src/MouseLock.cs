/*
 * Locks the cursor in play whenever no registered element needs it free, and applies the inspector
 * settings in edit mode.
 */
using System.Collections.Generic;
using UnityEngine;


public class MouseLock : MonoBehaviour {
	/// <summary>
	/// Anything that needs a free cursor while isActive is true.
	/// </summary>
	public interface MouseElement {
		bool isActive { get; }
	}

	public bool lockInEditor = false;
	public bool showInEditor = true;

	private bool shown = false;
	private bool locked = false;

	private List<MouseElement> elements = new List<MouseElement>();

	public void RegisterElement(MouseElement element) {
		elements.Add(element);
	}

	public void UnRegisterElement(MouseElement element) {
		elements.Remove(element);
	}

	protected void Update() {
		if(Application.isPlaying == false) {
			Cursor.visible = showInEditor;
			Cursor.lockState = lockInEditor ? CursorLockMode.Locked : CursorLockMode.None;
			return;
		}

		// Locks when there are registered elements and none of them is active.
		bool locked = elements.Count > 0 && elements.Find((e) => e.isActive) == null;

		// The cursor lock is written only when the state changes, and visibility is left alone in
		// play.
		if(this.locked != locked) {
			this.locked = locked;
			Cursor.lockState = locked ? CursorLockMode.Locked : CursorLockMode.None;
		}
	}
}
