/*
 * Small immediate-mode GUI helpers: a shared 1x1 white texture that takes the colour of GUI.color
 * when drawn, and a label drawn in three passes through TextUtils.Label.
 */
using UnityEngine;

public static class ButtonUtils {
    static Texture2D _colorTexture;

    /// <summary>
    /// A white texture that draws in the GUI.color it is drawn with.
    /// </summary>
    public static Texture2D GetColorTexture() {
        // Unity's == also treats a destroyed texture as null, so the texture is rebuilt if
        // something destroyed it.
        if(_colorTexture == null) {
            _colorTexture = new Texture2D(1, 1);
            _colorTexture.SetPixel(0, 0, Color.white);
            _colorTexture.Apply();
        }
        return _colorTexture;
    }

    public static void Label(Rect rect, string label, GUIStyle style, float scale = 1.0f, float alpha = 1f, float rotation = 0.0f){
        var c = GUI.color;
        c.a *= alpha;
        // alpha scales GUI.color's alpha first. With GUI.color alpha 1 and alpha 0.5, c.a becomes
        // 0.5, the far pass gets 1.0 and the near pass 0.5.
        var farColor = new Color(c.r, c.g, c.b, 2.0f * c.a);
        var nearColor = new Color(c.r, c.g, c.b, 1.0f * c.a);

        // The far copy is drawn 2 px down and right at 1.2x scale, and the near copy 1 px at 1.1x,
        // before the label itself. GUI.color is left at c, the caller's colour with alpha applied.
        GUI.color = farColor;
        TextUtils.Label(new Rect(rect.xMin + 2, rect.yMin + 2, rect.width, rect.height), label, style, 1.2f * scale);
        GUI.color = nearColor;
        TextUtils.Label(new Rect(rect.xMin + 1, rect.yMin + 1, rect.width, rect.height), label, style, 1.1f * scale);
        GUI.color = c;
        TextUtils.Label(rect, label, style, scale);
    }
}
