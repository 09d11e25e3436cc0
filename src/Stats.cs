/*
 * Draws a stat bar that shows only the part of the texture matching a clamped percentage, with the
 * shown part chosen by the drain direction.
 */
using UnityEngine;

public static class Stats {
    public enum DrainDirection {
        up,
        down,
        left,
        right
    }

    static GUISkin _empty = null;

    /// <summary>
    /// The on-screen rect and the UV rect are cropped together so the texture is cut, not squashed.
    /// With left and 0.25, a quarter of the bar's width is shown from the left edge, with u from 0
    /// to 0.25.
    /// </summary>
    public static void SimpleStatBar(Rect bar, Texture barTexture, float statPercentage, DrainDirection dir) {
        float p = Mathf.Clamp01(statPercentage);
        Rect visible = bar;
        Rect uv = new Rect(0f, 0f, 1f, 1f);

        switch(dir) {
            case DrainDirection.up:
                visible.height = bar.height * p;
                // The UVs for DrawTextureWithTexCoords have a bottom-left origin, so 1 - p to 1 is
                // the texture's top part, shown in the bar's top part.
                uv = new Rect(0f, 1f - p, 1f, p);
                break;
            case DrainDirection.down:
                visible.yMin = bar.yMax - bar.height * p;
                uv = new Rect(0f, 0f, 1f, p);
                break;
            case DrainDirection.left:
                visible.width = bar.width * p;
                uv = new Rect(0f, 0f, p, 1f);
                break;
            case DrainDirection.right:
                visible.xMin = bar.xMax - bar.width * p;
                uv = new Rect(1f - p, 0f, p, 1f);
                break;
        }

        GUI.DrawTextureWithTexCoords(visible, barTexture, uv);
    }
}
