// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// GUILayout: a plain top-to-bottom / left-to-right layout; FlexibleSpace shares what the group had left last frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>No option is made by the game's code, so the layout reads none.</summary>
	public sealed class GUILayoutOption
	{
	}

	public class GUILayoutUtility
	{
		internal class Group
		{
			public int id;
			public bool horizontal;
			public float x, y;          // where the group starts (in GUI coordinates of its clip)
			public float width, height; // room it has
			public float cx, cy;        // cursor
			public float extentW, extentH;
			public float fixedUsed;     // main-axis room used by everything but flexible space
			public int flex;
			public GUIStyle style;
		}

		static readonly Stack<Group> stack = new Stack<Group>();
		static Group top;
		static int groupCount;
		static Dictionary<int, float> lastFixed = new Dictionary<int, float>(), curFixed = new Dictionary<int, float>();
		static Dictionary<int, int> lastFlex = new Dictionary<int, int>(), curFlex = new Dictionary<int, int>();

		internal static void BeginFrame()
		{
			stack.Clear(); groupCount = 0;
			top = new Group { id = groupCount++, width = Screen.width, height = Screen.height };
			var t = lastFixed; lastFixed = curFixed; curFixed = t; curFixed.Clear();
			var f = lastFlex; lastFlex = curFlex; curFlex = f; curFlex.Clear();
		}
		internal static void EndFrame()
		{
			while (stack.Count > 0) Close();
			Store(top);
		}
		internal static void Reset() { stack.Clear(); lastFixed.Clear(); curFixed.Clear(); lastFlex.Clear(); curFlex.Clear(); top = null; }
		static Group Top { get { if (top == null) BeginFrame(); return top; } }

		static void Store(Group g) { curFixed[g.id] = g.fixedUsed; curFlex[g.id] = g.flex; }

		// Places a w x h item (margins of the style around it) at the cursor of the current group.
		static Rect Place(float w, float h, RectOffset margin)
		{
			Group g = Top;
			margin = margin ?? new RectOffset();
			Rect r;
			if (g.horizontal)
			{
				r = new Rect(g.x + g.cx + margin.left, g.y + g.cy + margin.top, w, h);
				g.cx += w + margin.horizontal; g.fixedUsed += w + margin.horizontal;
				g.extentW = g.cx; g.extentH = Math.Max(g.extentH, h + margin.vertical);
			}
			else
			{
				r = new Rect(g.x + g.cx + margin.left, g.y + g.cy + margin.top, w, h);
				g.cy += h + margin.vertical; g.fixedUsed += h + margin.vertical;
				g.extentH = g.cy; g.extentW = Math.Max(g.extentW, w + margin.horizontal);
			}
			return r;
		}

		static float RoomW(Group g, RectOffset margin) => Math.Max(0f, g.width - (g.horizontal ? g.cx : 0f) - (margin != null ? margin.horizontal : 0));
		static float RoomH(Group g, RectOffset margin) => Math.Max(0f, g.height - (g.horizontal ? 0f : g.cy) - (margin != null ? margin.vertical : 0));

		/// <summary>
		/// The options argument is never read, so layout options such as fixed or minimum sizes
		/// have no effect here, unlike Unity, where they size the element. Only a vertical group
		/// stretches a stretchWidth item to the remaining width; in a horizontal group the item
		/// keeps its content width, whereas Unity hands the spare width of a row to its stretching
		/// items.
		/// </summary>
		internal static Rect DoGetRect(GUIContent content, GUIStyle style, GUILayoutOption[] options)
		{
			style = style ?? GUIStyle.none;
			Group g = Top;
			Vector2 size = style.CalcSize(content ?? GUIContent.none);
			bool stretchW = style.stretchWidth && style.fixedWidth == 0f;
			bool stretchH = style.stretchHeight && style.fixedHeight == 0f;
			float w = size.x, h = size.y;
			if (stretchW && !g.horizontal) w = RoomW(g, style.margin);
			if (style.wordWrap && content != null) h = style.CalcHeight(content, w);
			if (stretchH && g.horizontal) h = Math.Max(h, RoomH(g, style.margin));
			return Place(w, h, style.margin);
		}

		/// <summary>
		/// Layout runs in one pass, so with no record from the previous frame a flexible space
		/// takes no room, unlike Unity, which measures in a separate layout pass before placing
		/// anything.
		/// </summary>
		internal static void Flexible()
		{
			Group g = Top;
			float fixedUsed, share = 0f; int flexCount;
			if (lastFixed.TryGetValue(g.id, out fixedUsed) && lastFlex.TryGetValue(g.id, out flexCount) && flexCount > 0)
				share = Math.Max(0f, ((g.horizontal ? g.width : g.height) - fixedUsed) / flexCount);
			if (g.horizontal) { g.cx += share; g.extentW = g.cx; } else { g.cy += share; g.extentH = g.cy; }
			g.flex++;
		}

		internal static void Open(bool horizontal, GUIStyle style, GUILayoutOption[] options)
		{
			Group p = Top;
			float w = RoomW(p, null);
			float h = RoomH(p, null);
			var pad = style != null ? style.padding : null;
			var g = new Group
			{
				id = groupCount++, horizontal = horizontal, style = style,
				x = p.x + p.cx + (pad != null ? pad.left : 0), y = p.y + p.cy + (pad != null ? pad.top : 0),
				width = w - (pad != null ? pad.horizontal : 0), height = h - (pad != null ? pad.vertical : 0),
			};
			stack.Push(p); top = g;
		}
		internal static void Close()
		{
			if (stack.Count == 0) { Debug.LogError("GUI Error: You are pushing more GUIClips than you are popping. Make sure they are balanced)"); return; }
			Group g = top;
			Store(g);
			top = stack.Pop();
			var pad = g.style != null ? g.style.padding : null;
			float w = g.extentW + (pad != null ? pad.horizontal : 0), h = g.extentH + (pad != null ? pad.vertical : 0);
			if (!g.horizontal && top.horizontal == false) w = Math.Max(w, g.width);
			Rect r = Place(w, h, null);
			if (g.style != null && g.style != GUIStyle.none && g.style.name != "none" && (g.style.normal.background != null || g.style.name == "box"))
				GUI.Record("Box", r, "", g.style);
		}

		internal static void BeginArea(Rect screenRect, GUIContent content, GUIStyle style)
		{
			GUI.BeginGroup(screenRect, content, style ?? GUIStyle.none);
			var pad = style != null ? style.padding : null;
			var g = new Group
			{
				id = groupCount++, x = pad != null ? pad.left : 0, y = pad != null ? pad.top : 0,
				width = screenRect.width - (pad != null ? pad.horizontal : 0), height = screenRect.height - (pad != null ? pad.vertical : 0),
			};
			stack.Push(Top); top = g;
		}
		internal static void EndArea()
		{
			if (stack.Count == 0) { Debug.LogError("You are ending an area you did not begin"); return; }
			Store(top); top = stack.Pop();
			GUI.EndGroup();
		}
	}

	public class GUILayout
	{
		static GUIContent C(string t) => new GUIContent(t);
		static GUIContent C(Texture i) => new GUIContent(i);

		// ---- Label / Box ----
		public static void Label(string text, params GUILayoutOption[] options) { Label(C(text), GUI.skin.label, options); }
		public static void Label(Texture image, params GUILayoutOption[] options) { Label(C(image), GUI.skin.label, options); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { Label(C(text), style, options); }
		public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { GUI.Label(GUILayoutUtility.DoGetRect(content, style, options), content, style); }

		// ---- buttons ----
		public static bool Button(string text, params GUILayoutOption[] options) => Button(C(text), GUI.skin.button, options);
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => Button(C(text), style, options);
		public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.Button(GUILayoutUtility.DoGetRect(content, style, options), content, style);

		// ---- fields ----
		public static string TextField(string text, params GUILayoutOption[] options) => TextField(text, -1, GUI.skin.textField, options);
		public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) => TextField(text, -1, style, options);
		public static string TextField(string text, int maxLength, GUIStyle style, params GUILayoutOption[] options)
			=> GUI.TextField(GUILayoutUtility.DoGetRect(new GUIContent(text), style, options), text, maxLength, style);

		// ---- spacing and groups ----
		public static void FlexibleSpace() { GUILayoutUtility.Flexible(); }

		public static void BeginHorizontal(params GUILayoutOption[] options) { GUILayoutUtility.Open(true, GUIStyle.none, options); }
		public static void EndHorizontal() { GUILayoutUtility.Close(); }
		public static void BeginVertical(params GUILayoutOption[] options) { GUILayoutUtility.Open(false, GUIStyle.none, options); }
		public static void EndVertical() { GUILayoutUtility.Close(); }

		public static void BeginArea(Rect screenRect) { GUILayoutUtility.BeginArea(screenRect, GUIContent.none, GUIStyle.none); }
		public static void BeginArea(Rect screenRect, GUIStyle style) { GUILayoutUtility.BeginArea(screenRect, GUIContent.none, style); }
		public static void EndArea() { GUILayoutUtility.EndArea(); }
	}
}
