/*
 * Logs the key code of each keyboard event seen in OnGUI, on key-down and key-up alike.
 */
using UnityEngine;

public class KeyCodePrinter : MonoBehaviour { 
	private void OnGUI() {
		if(UnityEngine.Event.current != null && UnityEngine.Event.current.isKey && UnityEngine.Event.current.keyCode != KeyCode.None)
			print("pressed: " + UnityEngine.Event.current.keyCode);
	}
}
