/*
 * Keeps an original scale value and a GUILink_hud to scale, with a Start callback.
 */
using UnityEngine;

public class RectangleScale : MonoBehaviour
{
    private float originalScale;
    
    public GUILink_hud rectangleToScale;

    private void Start()
    {
    }
}
