/*
 * Holds a joystick reference, background and thumb textures with their alpha values, and a thumb
 * size for drawing a slider.
 */
using UnityEngine;

public class HSliderDisplay : MonoBehaviour {
	
	public VirtualJoystick joystick;
	
	public Texture2D backgroundTexture;
	public float backgroundAlpha;
	
	public Texture2D thumbTexture;
	public float thumbAlpha;
	
	public float thumbSize;
	
    protected void OnGUI()
    {
    }
}
