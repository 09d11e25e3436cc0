/*
 * Label helpers for the immediate-mode GUI. Label temporarily scales a style's font size. The
 * others add an overlay texture, a half-alpha black shadow, or a one-pixel outline drawn before
 * the label.
 */
using UnityEngine;

public static class TextUtils {
    const float THAI_MULTIPLIER = 0.9f;

    static Material _overlayMat = null;

    /// <summary>
    /// The style's font size is restored after drawing, so the shared style is unchanged. Size 20
    /// with factor 1.1 draws at 22. A size of 0, meaning the font's default, stays 0 whatever the
    /// factor.
    /// </summary>
    public static void Label(Rect rect, string text, GUIStyle guiStyle, float additionalFontScalingFactor = 1f) {
        int size = guiStyle.fontSize;
        guiStyle.fontSize = Mathf.RoundToInt(size * additionalFontScalingFactor);
        GUI.Label(rect, text, guiStyle);
        guiStyle.fontSize = size;
    }

    public static void LabelWithOverlay(Rect rect, string text, GUIStyle style, Texture2D overlay, float additionalFontScalingFactor = 1f) {
        Label(rect, text, style, additionalFontScalingFactor);
        if(overlay != null) {
            GUI.DrawTexture(rect, overlay, ScaleMode.StretchToFill, true);
        }
    }

    public static void LabelWithShadow(Rect rect, string text, GUIStyleAsset guiStyle) {
        LabelWithShadow(rect, text, guiStyle.guiStyle);
    }

    public static void LabelWithShadow(Rect rect, string text, GUIStyle guiStyle) {
        LabelWithShadow(rect, text, guiStyle, 1f);
    }

    public static void LabelWithShadow(Rect rect, string text, GUIStyle guiStyle, float distanceMultiplier) {
        Color prev = GUI.color;
        // The shadow is black at half the current alpha, offset down and right by
        // distanceMultiplier pixels, and GUI.color is restored before the main label.
        GUI.color = new Color(0f, 0f, 0f, prev.a * 0.5f);
        GUI.Label(new Rect(rect.x + distanceMultiplier, rect.y + distanceMultiplier, rect.width, rect.height), text, guiStyle);
        GUI.color = prev;
        GUI.Label(rect, text, guiStyle);
    }

    public static void LabelWithOutline(Rect rect, string text, GUIStyle guiStyle, Color outlineColor) {
        Color prev = GUI.color;
        GUI.color = outlineColor;
        // The eight surrounding one-pixel offsets are drawn in the outline colour, with the centre
        // skipped, so the main label on top has an outline on every side.
        for(int x = -1; x <= 1; x++) {
            for(int y = -1; y <= 1; y++) {
                if(x == 0 && y == 0)
                    continue;
                GUI.Label(new Rect(rect.x + x, rect.y + y, rect.width, rect.height), text, guiStyle);
            }
        }
        GUI.color = prev;
        GUI.Label(rect, text, guiStyle);
    }
}
