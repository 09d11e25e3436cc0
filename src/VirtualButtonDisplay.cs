/*
 * Draws a button's pressed or normal texture in the rectangle its HUD link suggests, keeping the
 * current GUI alpha. It draws only while the dot product of this object's forward and the
 * direction to the main camera is at least zero.
 */
using UnityEngine;

public class VirtualButtonDisplay : MonoBehaviour
{
    public VirtualButton button;
    public GUILink_hud rectangleId;
    public Texture2D normalTexture;
    public Texture2D pressedTexture;

    protected void OnGUI()
    {
        if (Vector3.Dot(transform.forward, Camera.main.transform.position - transform.position) >= 0)
        {
            var rect = rectangleId.SuggestRect();
            var texture = button.Pressed ? pressedTexture : normalTexture;

            var oldAlpha = GUI.color.a;
            GUI.color = new Color(1, 1, 1, oldAlpha);

            GUI.color = new Color(1, 1, 1, oldAlpha);
            GUI.DrawTexture(rectangleId.SuggestRect(), texture);
        }
    }
}
