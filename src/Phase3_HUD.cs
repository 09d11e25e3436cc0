/*
 * Pairs each virtual stick display with background and thumb textures. Assigning display pushes
 * the info's textures onto it.
 */
using UnityEngine;
using System;

public class Phase3_HUD :  MonoBehaviour
{
    [Serializable]
    public class JoystickDisplayInfo
    {
        public VirtualJoystickDisplay display
        {
            // The textures are copied at assignment, so later changes to the texture fields do not
            // reach the display.
            set
            {
                _display = value;
                value.backgroundTexture = backgroundTexture;
                value.thumbTexture = thumbTexture;
            }
        }
        public Texture2D backgroundTexture;
        public Texture2D thumbTexture;
        private VirtualJoystickDisplay _display;
    }

    public JoystickDisplayInfo leftStick;
    public JoystickDisplayInfo rightStick;
    public JoystickController input;

    protected void OnGUI()
    {
    }
}
