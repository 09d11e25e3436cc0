/*
 * Immediate-mode drawing helpers. The Draw overloads draw a rect as one GL quad in the normalized
 * orthographic space set by GL.LoadOrtho, and the line helpers draw in pixel space. They share the
 * static _mat, which DrawProgressBar creates when it is null and which the shader and material
 * overloads replace.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public static partial class GUIUtils {
    public enum Direction {
        Horizontal,
        Vertical
    }

    static Material _vertexColorMat;
    static Material _normalMat;
    static Material _hoverMat;
	static Material _mat = null;

    /// <summary>
    /// The background covers the whole rect, and the foreground fills from the left, or from the
    /// bottom when vertical. For a vertical bar at yMin 0, height 100 and progress 0.3, the
    /// foreground rect starts at y 70 and is 30 high. Once _mat is not null it is reused as is,
    /// even if another Draw overload replaced it.
    /// </summary>
    public static void DrawProgressBar(Rect r, float progress, Color foreground, Color background, Direction direction = Direction.Horizontal){
		if(_mat == null) {
			_mat = new Material(Shader.Find("Hidden/GUI/Colored"));
		}
        Rect sub;
        if(direction == Direction.Horizontal)
            sub = new Rect(r.xMin, r.yMin, r.width * progress, r.height);
        else
            sub = new Rect(r.xMin, r.yMin + r.height * (1 - progress), r.width, r.height * progress);
        GUIUtils.Draw(r, background, _mat);
        GUIUtils.Draw(sub, foreground, _mat);
    }

    /// <summary> The rect filled with the colour, through the material. </summary>
    public static void Draw(Rect rect, Color color, Material mat) {
        // Setting the colour changes the material itself, so it carries over to later draws with
        // the same material.
        mat.color = color;
        Draw(rect, mat);
    }

    /// <summary> The texture over the rect, tinted by GUI.color. </summary>
    public static void Draw(Rect rect, Texture2D tex) {
        GUI.DrawTexture(rect, tex);
    }

    public static void Draw(Rect rect, Material mat) {
        Draw(rect, new Vector2(1, 1), mat);
    }

    /// <summary>
    /// GUI rects have a top-left origin in pixels, while LoadOrtho spans 0 to 1 from the
    /// bottom-left, so y is flipped. On an 800x600 screen, the rect (0,0,400,300) maps to x 0 to
    /// 0.5 and y 0.5 to 1. The v coordinate runs from uvSize.y at the bottom edge to 0 at the top.
    /// </summary>
    public static void Draw(Rect rect, Vector2 uvSize, Material mat) {
        GL.PushMatrix();
        mat.SetPass(0);
        GL.LoadOrtho();
        GL.Color(new Color(1, 1, 1, 1));
        GL.Begin(GL.QUADS);

        GL.TexCoord2(0, uvSize.y);
        GL.Vertex3(rect.xMin / Screen.width, (Screen.height - rect.yMax) / Screen.height, 0);
        GL.TexCoord2(uvSize.x, uvSize.y);
        GL.Vertex3(rect.xMax / Screen.width, (Screen.height - rect.yMax) / Screen.height, 0);
        GL.TexCoord2(uvSize.x, 0);
        GL.Vertex3(rect.xMax / Screen.width, (Screen.height - rect.yMin) / Screen.height, 0);
        GL.TexCoord2(0, 0);
        GL.Vertex3(rect.xMin / Screen.width, (Screen.height - rect.yMin) / Screen.height, 0);

        GL.End();

        GL.PopMatrix();
    }

    public static void Draw(Rect rect, Texture2D tex, Shader shader) {
        Draw(rect, new Vector2(1, 1), tex, shader);
    }

    public static void Draw(Rect rect, Vector2 uvSize, Texture2D tex, Shader shader) {
        // A new material is built only when the cached one uses a different shader. DontSave keeps
        // it out of scene saving.
        if(_mat == null || _mat.shader != shader) {
            _mat = new Material(shader);
            _mat.hideFlags = HideFlags.DontSave;
        }
        _mat.mainTexture = tex;

        GL.PushMatrix();
        _mat.SetPass(0);
        GL.LoadOrtho();
        GL.Color(new Color(1, 1, 1, 1));
        GL.Begin(GL.QUADS);

        GL.TexCoord2(0, uvSize.y);
        GL.Vertex3(rect.xMin / Screen.width, (Screen.height - rect.yMax) / Screen.height, 0);
        GL.TexCoord2(uvSize.x, uvSize.y);
        GL.Vertex3(rect.xMax / Screen.width, (Screen.height - rect.yMax) / Screen.height, 0);
        GL.TexCoord2(uvSize.x, 0);
        GL.Vertex3(rect.xMax / Screen.width, (Screen.height - rect.yMin) / Screen.height, 0);
        GL.TexCoord2(0, 0);
        GL.Vertex3(rect.xMin / Screen.width, (Screen.height - rect.yMin) / Screen.height, 0);

        GL.End();

        GL.PopMatrix();

    }

    public static void Draw(Rect rect, Shader shader) {
        if(_mat == null || _mat.shader != shader) {
            _mat = new Material(shader);
        }

        GL.PushMatrix();
        _mat.SetPass(0);
        GL.LoadOrtho();
        GL.Color(new Color(1, 1, 1, 1));
        GL.Begin(GL.QUADS);

        GL.TexCoord2(0, 1);
        GL.Vertex3(rect.xMin / Screen.width, (Screen.height - rect.yMax) / Screen.height, 0);
        GL.TexCoord2(1, 1);
        GL.Vertex3(rect.xMax / Screen.width, (Screen.height - rect.yMax) / Screen.height, 0);
        GL.TexCoord2(1, 0);
        GL.Vertex3(rect.xMax / Screen.width, (Screen.height - rect.yMin) / Screen.height, 0);
        GL.TexCoord2(0, 0);
        GL.Vertex3(rect.xMin / Screen.width, (Screen.height - rect.yMin) / Screen.height, 0);

        GL.End();

        GL.PopMatrix();

    }



    /// <summary>
    /// _mat is cleared on every call, so the passed mat always becomes _mat and is flagged
    /// DontSave. A material cached by a shader overload is dropped, and the next shader draw builds
    /// a new one.
    /// </summary>
    public static void Draw(Rect rect, Texture2D tex, Material mat) {
        if(_mat != null) { _mat.hideFlags = HideFlags.DontSave; _mat = null; }
        if(mat != _mat) {
            _mat = mat;
            _mat.hideFlags = HideFlags.DontSave;
        }
        _mat.mainTexture = tex;

        GL.PushMatrix();
        _mat.SetPass(0);
        GL.LoadOrtho();
        GL.Color(new Color(1, 1, 1, 1));
        GL.Begin(GL.QUADS);

        GL.TexCoord2(0, 1);
        GL.Vertex3(rect.xMin / Screen.width, (Screen.height - rect.yMax) / Screen.height, 0);
        GL.TexCoord2(1, 1);
        GL.Vertex3(rect.xMax / Screen.width, (Screen.height - rect.yMax) / Screen.height, 0);
        GL.TexCoord2(1, 0);
        GL.Vertex3(rect.xMax / Screen.width, (Screen.height - rect.yMin) / Screen.height, 0);
        GL.TexCoord2(0, 0);
        GL.Vertex3(rect.xMin / Screen.width, (Screen.height - rect.yMin) / Screen.height, 0);

        GL.End();

        GL.PopMatrix();

    }

    static Stack<bool> enabledStack = new Stack<bool>();

    static Stack<Matrix4x4> matrixStack = new Stack<Matrix4x4>();

    /// <summary>
    /// LoadPixelMatrix uses pixels with a bottom-left origin, unlike GUI rects. Each neighbouring
    /// pair of points forms one segment, so 3 points give 2 segments and fewer than 2 points draw
    /// nothing. No SetPass is called here, so the segments use whatever material pass was last set.
    /// </summary>
    public static void DrawLine(List<Vector2> line) {
        GL.PushMatrix();

        GL.LoadPixelMatrix();

        GL.Color(new Color(1, 1, 1, 1f));

        GL.Begin(GL.LINES);

        for(int i = 0; i + 1 < line.Count; ++i) {
            GL.Vertex(line[i + 0]);
            GL.Vertex(line[i + 1]);
        }

        GL.End();

        GL.PopMatrix();
    }

    /// <summary>
    /// The params array is copied into a new list for the list overload.
    /// </summary>
    public static void DrawLine(params Vector2[] points) {
        DrawLine(new List<Vector2>(points));
    }

    public static void UnfocusGUI() {

    }
}
