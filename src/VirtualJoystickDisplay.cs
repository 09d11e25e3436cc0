/*
 * Draws a virtual stick's background and thumb in the rectangle its HUD link suggests, skipping
 * frames when the camera is behind this object's facing. The thumb's position is mapped from the
 * joystick's own screen coordinates into that rectangle.
 */
using UnityEngine;

public class VirtualJoystickDisplay : MonoBehaviour
{
    public VirtualJoystick joystick;

    public Texture2D backgroundTexture;
    public float backgroundAlpha;

    public Texture2D thumbTexture;
    public float thumbAlpha;

    public float thumbSize;
    public GUILink_hud rectangleId;

    protected void OnGUI()
    {

        if (Vector3.Dot(transform.forward, Camera.main.transform.position - transform.position) < 0) return;  // hides button if this surface it on the other side (doesn't check view frustrum)

        float backgroundWidth = joystick.backgroundRadius * 2;
        float backgroundHeight = joystick.backgroundRadius * 2;
        // Joystick positions use bottom-up y, so Screen.height minus y gives GUI's top-down y.
        // rect is the stick's own background square.
        var rect = new Rect(joystick.background.x - joystick.backgroundRadius, Screen.height - joystick.background.y - joystick.backgroundRadius, joystick.backgroundRadius * 2, joystick.backgroundRadius * 2);

        GUI.color = new Color(1, 1, 1, backgroundAlpha);

        GUI.color = new Color(1, 1, 1, thumbAlpha);

        var thumbWidth = backgroundWidth * thumbSize;
        var thumbHeight = backgroundHeight * thumbSize;


        var rectJoystick = rectangleId.SuggestRect();

        GUI.color = new Color(1, 1, 1, backgroundAlpha);
        GUI.DrawTexture(rectJoystick, backgroundTexture);

        // The thumb's screen fraction times this difference gives its offset inside the suggested
        // rectangle. Example: an x of 540 on a 1080-wide screen with a difference of 100 shifts it
        // by 50.
        float differenceInWidth = rectJoystick.width - rect.width;
        float differenceInHeight = rectJoystick.height - rect.height;


        GUI.color = new Color(1, 1, 1, thumbAlpha);

        // The drawn thumb is thumbSize times the suggested rectangle, not times the native one.
        float drawnThumbWidth = rectJoystick.width * thumbSize;
        float drawnThumbHeight = rectJoystick.height * thumbSize;
        GUI.DrawTexture(new Rect(rectJoystick.x + (((joystick.thumb.x - (thumbWidth / 2)) / Screen.width) * differenceInWidth), rectJoystick.y + (((Screen.height - joystick.thumb.y - (thumbHeight / 2)) / Screen.height) * differenceInHeight), drawnThumbWidth, drawnThumbHeight), thumbTexture);
    }
}
