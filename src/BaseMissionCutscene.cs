/*
 * Draws a skip button for a mission cutscene on every OnGUI call and calls Skip when it is
 * pressed.
 */
using UnityEngine;

public class BaseMissionCutscene : BaseMissionInterfaceScreen
{
	public GUIStyleAsset buttonStyle;
	
	public Texture2D bgGradient;
	

	protected virtual void OnGUI()
	{						
		// The button is 150 by 50, centred on the screen rect, and its bottom edge sits 20 pixels
		// above the rect's bottom, since yMax − 70 + 50 = yMax − 20.
		Rect drawRect = new Rect(GetGUIRect().center.x - 75, GetGUIRect().yMax - 70, 150, 50);
		// Skip Button
		if (GUI.Button (drawRect, Localization.Get ("skip"), buttonStyle.GetGUIStyle ())) {
			this.Skip ();
		}
	}
}
