/*
 * Declares the story mission select screen's overlay, its text and button styles, a fading flag
 * and a SettingsManager reference.
 */
using UnityEngine;

public class StoryModeMissionSelect : InterfaceScreen
{
	public Texture2D overlayTexture;
	public GUIStyleAsset buttonStyle;
	public GUIStyleAsset subtitleStyle;
	public GUIStyleAsset footerStyle;
	public GUIStyleAsset labelStyle;

	bool fading;
	SettingsManager options;
}
