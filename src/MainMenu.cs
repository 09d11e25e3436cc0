/*
 * Declares the main menu screen's button and footer styles, a fading flag and a SettingsManager
 * reference.
 */
using UnityEngine;

public class MainMenu : InterfaceScreen
{
	public GUIStyleAsset buttonStyle;
	public GUIStyleAsset footerStyle;

	bool fading;
	SettingsManager options;
}
