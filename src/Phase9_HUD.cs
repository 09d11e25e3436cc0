/*
 * Holds the textures for a left and a right on-screen joystick and the joystick input they show.
 * Each info's display can be set but not read.
 */
using UnityEngine;

public class Phase9_HUD : MonoBehaviour
{
    [System.Serializable]
    public class JoystickDisplayInfo
    {
        public Texture2D backgroundTexture;
        public Texture2D thumbTexture;

        private VirtualJoystickDisplay joystickDisplay;

        public VirtualJoystickDisplay display { set { joystickDisplay = value; } }
    }

    public JoystickDisplayInfo leftStick;
    public JoystickDisplayInfo rightStick;
    public JoystickController input;

    protected void OnGUI()
    {
    }
}
