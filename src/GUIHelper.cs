using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lays GUI rects out on a grid. On the screen a grid unit is a fifth of its width and a twelfth
/// of its height; inside a group the unit is the group's size, and inside a table (one of the
/// column rects added to the group) the unit is the table's cell.
/// </summary>
public static class GUIHelper {
	class Context {
		public Vector2 unit;
		public Vector2 spacing;
		public List<Rect> columns = new List<Rect>();
		public int nextColumn;
	}

	static readonly Stack<Context> contexts = new Stack<Context>();

	static Context Current {
		get {
			if(contexts.Count == 0) return new Context { unit = new Vector2(Screen.width / 5f, Screen.height / 12f) };
			return contexts.Peek();
		}
	}

	/// <summary> The size of one grid unit where the GUI now draws. </summary>
	public static Vector2 GridSize { get { return Current.unit; } }

	/// <summary> A rect x, y units from the current origin, width by height units large. </summary>
	public static Rect GridRect(float x, float y, float width, float height) {
		Context c = Current;
		return new Rect(x * (c.unit.x + c.spacing.x), y * (c.unit.y + c.spacing.y), width * c.unit.x, height * c.unit.y);
	}

	/// <summary> Starts a group drawn with the style; its unit is its own size. </summary>
	public static void BeginGroup(Rect r, GUIStyle style) {
		GUI.BeginGroup(r, style);
		contexts.Push(new Context { unit = new Vector2(r.width, r.height) });
	}

	/// <summary> Adds the rect (in the group) of the next table. </summary>
	public static void AddRect(Rect r) {
		Current.columns.Add(r);
	}

	/// <summary>
	/// Starts the next added rect as a table of cells cellWidth by cellHeight (0: the rect's own
	/// width or height), spaced by spacingX, spacingY.
	/// </summary>
	public static void BeginTable(float cellWidth, float cellHeight, float spacingX, float spacingY) {
		Context group = Current;
		Rect r = group.columns[group.nextColumn++];
		GUI.BeginGroup(r);
		contexts.Push(new Context {
			unit = new Vector2(cellWidth > 0 ? cellWidth : r.width, cellHeight > 0 ? cellHeight : r.height),
			spacing = new Vector2(spacingX, spacingY)
		});
	}

	public static void EndTable() {
		contexts.Pop();
		GUI.EndGroup();
	}

	public static void EndGroup() {
		contexts.Pop();
		GUI.EndGroup();
	}
}
