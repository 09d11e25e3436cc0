using UnityEngine;

/// <summary>
/// One choice on a settings page: a button with the localized label, in the "on" style while its
/// choice is the current one; a click makes it the current one.
/// </summary>
public class SettingButton {
	public string label;
	/// <summary>
	/// Place on the settings grid (SettingsScreen.GridRect).
	/// </summary>
	public Rect gridRect;

	System.Func<bool> isChosen;
	System.Action choose;
	GUIStyle onStyle;
	GUIStyle offStyle;
	Rect rect;

	public SettingButton(string label, Rect gridRect, System.Func<bool> isChosen, System.Action choose) {
		this.label = label;
		this.gridRect = gridRect;
		this.isChosen = isChosen;
		this.choose = choose;
	}

	public void DoLayout() {
		rect = SettingsScreen.GridRect(gridRect.x, gridRect.y, gridRect.width, gridRect.height);
	}

	public void DoGui() {
		if(GUI.Button(rect, Localization.Get(label), isChosen() ? onStyle : offStyle))
			choose();
	}

	public void SetOnLabels(GUIStyle on, GUIStyle off) {
		onStyle = on;
		offStyle = off;
	}
}
