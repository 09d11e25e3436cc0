using UnityEngine;

/// <summary>
/// Placeholder lobby that draws a centred fixed label.
/// </summary>
public class Lobby : InterfaceScreen
{		
	void OnGUI()
	{
		GUIStyle style = new GUIStyle();
		style.alignment = TextAnchor.MiddleCenter;
		
		// draw stuff here when this screen is active
		GUI.Label(GetGUIRect(), "Lobby Screen", style);
	}
}
