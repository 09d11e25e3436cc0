using UnityEngine;

/// <summary>
/// Base cutscene screen drawing a skip button 150 by 50, centred and 70 pixels above the bottom of
/// the screen rect.
/// </summary>
public class CutScene : InterfaceScreen
{
	public GUIStyleAsset buttonStyle;
	
	public Texture2D bgGradient;
	

	protected virtual void OnGUI()
	{						
		Rect drawRect = new Rect(GetGUIRect().center.x - 75, GetGUIRect().yMax - 70, 150, 50);
		// Skip Button
		if (GUI.Button (drawRect, Localization.Get ("skip"), buttonStyle.GetGUIStyle ())) {
			this.Skip ();
		}
	}
}
