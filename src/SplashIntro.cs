/*
 * An interface screen that declares a text style and an overlay texture.
 */
using UnityEngine;

public class SplashIntro : InterfaceScreen
{
	public GUIStyleAsset textStyle;
	public Texture2D overlay;
}
