// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// GUILayout: a plain top-to-bottom / left-to-right layout; FlexibleSpace shares what the group had left last frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUILayoutOption
	{
		internal enum Type { fixedWidth, fixedHeight, minWidth, maxWidth, minHeight, maxHeight, stretchWidth, stretchHeight, alignStart, alignMiddle, alignEnd, alignJustify, equalSize, spacing }
		internal readonly Type type;
		internal readonly object value;
		internal GUILayoutOption(Type type, object value) { this.type = type; this.value = value; }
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
			public bool isClip;         // area / window / scroll view: its own GUI group
			public GUIStyle style;
		}

		static readonly Stack<Group> stack = new Stack<Group>();
		static Group top;
		static int groupCount;
		static Dictionary<int, float> lastFixed = new Dictionary<int, float>(), curFixed = new Dictionary<int, float>();
		static Dictionary<int, int> lastFlex = new Dictionary<int, int>(), curFlex = new Dictionary<int, int>();
		static Rect lastRect;

		internal static void BeginFrame()
		{
			stack.Clear(); groupCount = 0;
			top = new Group { id = groupCount++, width = Screen.width, height = Screen.height };
			var t = lastFixed; lastFixed = curFixed; curFixed = t; curFixed.Clear();
			var f = lastFlex; lastFlex = curFlex; curFlex = f; curFlex.Clear();
			lastRect = new Rect(0, 0, 1, 1);
			GUIUtility.ResetIDs();
		}
		internal static void EndFrame()
		{
			while (stack.Count > 0) Close();
			Store(top);
		}
		internal static void Reset() { stack.Clear(); lastFixed.Clear(); curFixed.Clear(); lastFlex.Clear(); curFlex.Clear(); top = null; }
		static Group Top { get { if (top == null) BeginFrame(); return top; } }

		static void Store(Group g) { curFixed[g.id] = g.fixedUsed; curFlex[g.id] = g.flex; }

		static float Opt(GUILayoutOption[] options, GUILayoutOption.Type type, float fallback)
		{
			if (options != null) foreach (var o in options) if (o != null && o.type == type) return Convert.ToSingle(o.value);
			return fallback;
		}
		static bool Has(GUILayoutOption[] options, GUILayoutOption.Type type)
		{
			if (options != null) foreach (var o in options) if (o != null && o.type == type) return true;
			return false;
		}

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
			lastRect = r;
			return r;
		}

		static float RoomW(Group g, RectOffset margin) => Math.Max(0f, g.width - (g.horizontal ? g.cx : 0f) - (margin != null ? margin.horizontal : 0));
		static float RoomH(Group g, RectOffset margin) => Math.Max(0f, g.height - (g.horizontal ? 0f : g.cy) - (margin != null ? margin.vertical : 0));

		internal static Rect DoGetRect(GUIContent content, GUIStyle style, GUILayoutOption[] options)
		{
			style = style ?? GUIStyle.none;
			Group g = Top;
			Vector2 size = style.CalcSize(content ?? GUIContent.none);
			bool stretchW = Has(options, GUILayoutOption.Type.stretchWidth) ? Convert.ToBoolean(Value(options, GUILayoutOption.Type.stretchWidth)) : style.stretchWidth && style.fixedWidth == 0f;
			bool stretchH = Has(options, GUILayoutOption.Type.stretchHeight) ? Convert.ToBoolean(Value(options, GUILayoutOption.Type.stretchHeight)) : style.stretchHeight && style.fixedHeight == 0f;
			float w = size.x, h = size.y;
			if (Has(options, GUILayoutOption.Type.fixedWidth)) w = Opt(options, GUILayoutOption.Type.fixedWidth, w);
			else if (stretchW && !g.horizontal) w = RoomW(g, style.margin);
			w = Math.Max(w, Opt(options, GUILayoutOption.Type.minWidth, 0f));
			w = Math.Min(w, Opt(options, GUILayoutOption.Type.maxWidth, float.MaxValue));
			if (Has(options, GUILayoutOption.Type.fixedHeight)) h = Opt(options, GUILayoutOption.Type.fixedHeight, h);
			else if (style.wordWrap && content != null) h = style.CalcHeight(content, w);
			if (!Has(options, GUILayoutOption.Type.fixedHeight) && stretchH && g.horizontal) h = Math.Max(h, RoomH(g, style.margin));
			h = Math.Max(h, Opt(options, GUILayoutOption.Type.minHeight, 0f));
			h = Math.Min(h, Opt(options, GUILayoutOption.Type.maxHeight, float.MaxValue));
			return Place(w, h, style.margin);
		}
		static object Value(GUILayoutOption[] options, GUILayoutOption.Type type)
		{
			foreach (var o in options) if (o != null && o.type == type) return o.value;
			return null;
		}

		internal static void Space(float pixels)
		{
			Group g = Top;
			if (g.horizontal) { g.cx += pixels; g.extentW = g.cx; } else { g.cy += pixels; g.extentH = g.cy; }
			g.fixedUsed += pixels;
		}
		internal static void Flexible()
		{
			Group g = Top;
			float f, share = 0f; int n;
			if (lastFixed.TryGetValue(g.id, out f) && lastFlex.TryGetValue(g.id, out n) && n > 0)
				share = Math.Max(0f, ((g.horizontal ? g.width : g.height) - f) / n);
			if (g.horizontal) { g.cx += share; g.extentW = g.cx; } else { g.cy += share; g.extentH = g.cy; }
			g.flex++;
		}

		internal static void Open(bool horizontal, GUIStyle style, GUILayoutOption[] options)
		{
			Group p = Top;
			float w = Has(options, GUILayoutOption.Type.fixedWidth) ? Opt(options, GUILayoutOption.Type.fixedWidth, 0f) : RoomW(p, null);
			float h = Has(options, GUILayoutOption.Type.fixedHeight) ? Opt(options, GUILayoutOption.Type.fixedHeight, 0f) : RoomH(p, null);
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
			if (g.isClip) { GUI.Pop(); Place(g.width, g.height, null); return; }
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
		internal static void BeginWindow(Rect rect, GUIStyle style)
		{
			var pad = style != null ? style.padding : null;
			var g = new Group
			{
				id = groupCount++, x = pad != null ? pad.left : 0, y = pad != null ? pad.top : 0,
				width = rect.width - (pad != null ? pad.horizontal : 0), height = rect.height - (pad != null ? pad.vertical : 0),
			};
			stack.Push(Top); top = g;
		}
		internal static void EndWindow() { if (stack.Count > 0) { Store(top); top = stack.Pop(); } }

		internal static Vector2 BeginScroll(Vector2 scrollPosition, bool alwaysH, bool alwaysV, GUIStyle hs, GUIStyle vs, GUILayoutOption[] options)
		{
			Group p = Top;
			float w = Has(options, GUILayoutOption.Type.fixedWidth) ? Opt(options, GUILayoutOption.Type.fixedWidth, 0f) : RoomW(p, null);
			float h = Has(options, GUILayoutOption.Type.fixedHeight) ? Opt(options, GUILayoutOption.Type.fixedHeight, 0f) : RoomH(p, null);
			var rect = new Rect(p.x + p.cx, p.y + p.cy, w, h);
			float contentH, last;
			int id = groupCount++;
			contentH = lastFixed.TryGetValue(id, out last) ? last : h;
			Vector2 pos = GUI.BeginScrollView(rect, scrollPosition, new Rect(0, 0, w - 16f, contentH), alwaysH, alwaysV, hs, vs);
			var g = new Group { id = id, width = w - 16f, height = h, isClip = true };
			stack.Push(p); top = g;
			return pos;
		}
		internal static void EndScroll()
		{
			if (stack.Count == 0) return;
			Group g = top;
			Store(g);
			top = stack.Pop();
			GUI.Pop();
			Place(g.width + 16f, g.height, null);
		}

		public static Rect GetRect(float width, float height) => GetRect(width, height, GUIStyle.none, null);
		public static Rect GetRect(float width, float height, params GUILayoutOption[] options) => GetRect(width, height, GUIStyle.none, options);
		public static Rect GetRect(float width, float height, GUIStyle style) => GetRect(width, height, style, null);
		public static Rect GetRect(float width, float height, GUIStyle style, params GUILayoutOption[] options)
		{
			var o = new List<GUILayoutOption> { GUILayout.Width(width), GUILayout.Height(height) };
			if (options != null) o.AddRange(options);
			return DoGetRect(GUIContent.none, style, o.ToArray());
		}
		public static Rect GetRect(GUIContent content, GUIStyle style) => DoGetRect(content, style, null);
		public static Rect GetRect(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => DoGetRect(content, style, options);
		public static Rect GetRect(float minWidth, float maxWidth, float minHeight, float maxHeight)
			=> GetRect(minWidth, minHeight, GUIStyle.none, GUILayout.MaxWidth(maxWidth), GUILayout.MaxHeight(maxHeight));
		public static Rect GetAspectRect(float aspect)
		{
			float w = RoomW(Top, null);
			return GetRect(w, aspect > 0f ? w / aspect : 0f);
		}
		public static Rect GetLastRect() => lastRect;
	}

	public class GUILayout
	{
		public static GUILayoutOption Width(float width) => new GUILayoutOption(GUILayoutOption.Type.fixedWidth, width);
		public static GUILayoutOption Height(float height) => new GUILayoutOption(GUILayoutOption.Type.fixedHeight, height);
		public static GUILayoutOption MinWidth(float minWidth) => new GUILayoutOption(GUILayoutOption.Type.minWidth, minWidth);
		public static GUILayoutOption MaxWidth(float maxWidth) => new GUILayoutOption(GUILayoutOption.Type.maxWidth, maxWidth);
		public static GUILayoutOption MinHeight(float minHeight) => new GUILayoutOption(GUILayoutOption.Type.minHeight, minHeight);
		public static GUILayoutOption MaxHeight(float maxHeight) => new GUILayoutOption(GUILayoutOption.Type.maxHeight, maxHeight);
		public static GUILayoutOption ExpandWidth(bool expand) => new GUILayoutOption(GUILayoutOption.Type.stretchWidth, expand);
		public static GUILayoutOption ExpandHeight(bool expand) => new GUILayoutOption(GUILayoutOption.Type.stretchHeight, expand);

		static GUIContent C(string t) => new GUIContent(t);
		static GUIContent C(Texture i) => new GUIContent(i);

		// ---- Label / Box ----
		public static void Label(string text, params GUILayoutOption[] options) { Label(C(text), GUI.skin.label, options); }
		public static void Label(Texture image, params GUILayoutOption[] options) { Label(C(image), GUI.skin.label, options); }
		public static void Label(GUIContent content, params GUILayoutOption[] options) { Label(content, GUI.skin.label, options); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { Label(C(text), style, options); }
		public static void Label(Texture image, GUIStyle style, params GUILayoutOption[] options) { Label(C(image), style, options); }
		public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { GUI.Label(GUILayoutUtility.DoGetRect(content, style, options), content, style); }

		public static void Box(string text, params GUILayoutOption[] options) { Box(C(text), GUI.skin.box, options); }
		public static void Box(Texture image, params GUILayoutOption[] options) { Box(C(image), GUI.skin.box, options); }
		public static void Box(GUIContent content, params GUILayoutOption[] options) { Box(content, GUI.skin.box, options); }
		public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) { Box(C(text), style, options); }
		public static void Box(Texture image, GUIStyle style, params GUILayoutOption[] options) { Box(C(image), style, options); }
		public static void Box(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { GUI.Box(GUILayoutUtility.DoGetRect(content, style, options), content, style); }

		// ---- buttons ----
		public static bool Button(string text, params GUILayoutOption[] options) => Button(C(text), GUI.skin.button, options);
		public static bool Button(Texture image, params GUILayoutOption[] options) => Button(C(image), GUI.skin.button, options);
		public static bool Button(GUIContent content, params GUILayoutOption[] options) => Button(content, GUI.skin.button, options);
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => Button(C(text), style, options);
		public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] options) => Button(C(image), style, options);
		public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.Button(GUILayoutUtility.DoGetRect(content, style, options), content, style);

		public static bool RepeatButton(string text, params GUILayoutOption[] options) => RepeatButton(C(text), GUI.skin.button, options);
		public static bool RepeatButton(Texture image, params GUILayoutOption[] options) => RepeatButton(C(image), GUI.skin.button, options);
		public static bool RepeatButton(GUIContent content, params GUILayoutOption[] options) => RepeatButton(content, GUI.skin.button, options);
		public static bool RepeatButton(string text, GUIStyle style, params GUILayoutOption[] options) => RepeatButton(C(text), style, options);
		public static bool RepeatButton(Texture image, GUIStyle style, params GUILayoutOption[] options) => RepeatButton(C(image), style, options);
		public static bool RepeatButton(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.RepeatButton(GUILayoutUtility.DoGetRect(content, style, options), content, style);

		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) => Toggle(value, C(text), GUI.skin.toggle, options);
		public static bool Toggle(bool value, Texture image, params GUILayoutOption[] options) => Toggle(value, C(image), GUI.skin.toggle, options);
		public static bool Toggle(bool value, GUIContent content, params GUILayoutOption[] options) => Toggle(value, content, GUI.skin.toggle, options);
		public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] options) => Toggle(value, C(text), style, options);
		public static bool Toggle(bool value, Texture image, GUIStyle style, params GUILayoutOption[] options) => Toggle(value, C(image), style, options);
		public static bool Toggle(bool value, GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.Toggle(GUILayoutUtility.DoGetRect(content, style, options), value, content, style);

		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) => Toolbar(selected, GUI.Contents(texts), GUI.skin.button, options);
		public static int Toolbar(int selected, Texture[] images, params GUILayoutOption[] options) => Toolbar(selected, GUI.Contents(images), GUI.skin.button, options);
		public static int Toolbar(int selected, GUIContent[] content, params GUILayoutOption[] options) => Toolbar(selected, content, GUI.skin.button, options);
		public static int Toolbar(int selected, string[] texts, GUIStyle style, params GUILayoutOption[] options) => Toolbar(selected, GUI.Contents(texts), style, options);
		public static int Toolbar(int selected, Texture[] images, GUIStyle style, params GUILayoutOption[] options) => Toolbar(selected, GUI.Contents(images), style, options);
		public static int Toolbar(int selected, GUIContent[] contents, GUIStyle style, params GUILayoutOption[] options)
		{
			Rect r = GridRect(contents, contents == null ? 1 : contents.Length, style, options);
			return GUI.Toolbar(r, selected, contents, style);
		}
		public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) => SelectionGrid(selected, GUI.Contents(texts), xCount, GUI.skin.button, options);
		public static int SelectionGrid(int selected, Texture[] images, int xCount, params GUILayoutOption[] options) => SelectionGrid(selected, GUI.Contents(images), xCount, GUI.skin.button, options);
		public static int SelectionGrid(int selected, GUIContent[] content, int xCount, params GUILayoutOption[] options) => SelectionGrid(selected, content, xCount, GUI.skin.button, options);
		public static int SelectionGrid(int selected, string[] texts, int xCount, GUIStyle style, params GUILayoutOption[] options) => SelectionGrid(selected, GUI.Contents(texts), xCount, style, options);
		public static int SelectionGrid(int selected, Texture[] images, int xCount, GUIStyle style, params GUILayoutOption[] options) => SelectionGrid(selected, GUI.Contents(images), xCount, style, options);
		public static int SelectionGrid(int selected, GUIContent[] contents, int xCount, GUIStyle style, params GUILayoutOption[] options)
		{
			Rect r = GridRect(contents, xCount, style, options);
			return GUI.SelectionGrid(r, selected, contents, xCount, style);
		}
		static Rect GridRect(GUIContent[] contents, int xCount, GUIStyle style, GUILayoutOption[] options)
		{
			style = style ?? GUI.skin.button;
			float cw = 0f, ch = 0f;
			if (contents != null) foreach (var c in contents) { Vector2 s = style.CalcSize(c); cw = Math.Max(cw, s.x); ch = Math.Max(ch, s.y); }
			xCount = Math.Max(1, xCount);
			int n = contents == null ? 0 : contents.Length, rows = Math.Max(1, (n + xCount - 1) / xCount);
			var o = new List<GUILayoutOption> { Height(ch * rows) };
			if (!style.stretchWidth) o.Add(Width(cw * xCount));
			if (options != null) o.AddRange(options);
			return GUILayoutUtility.DoGetRect(GUIContent.none, style, o.ToArray());
		}

		// ---- fields and sliders ----
		public static string TextField(string text, params GUILayoutOption[] options) => TextField(text, -1, GUI.skin.textField, options);
		public static string TextField(string text, int maxLength, params GUILayoutOption[] options) => TextField(text, maxLength, GUI.skin.textField, options);
		public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) => TextField(text, -1, style, options);
		public static string TextField(string text, int maxLength, GUIStyle style, params GUILayoutOption[] options)
			=> GUI.TextField(GUILayoutUtility.DoGetRect(new GUIContent(text), style, options), text, maxLength, style);
		public static string TextArea(string text, params GUILayoutOption[] options) => TextArea(text, -1, GUI.skin.textArea, options);
		public static string TextArea(string text, int maxLength, params GUILayoutOption[] options) => TextArea(text, maxLength, GUI.skin.textArea, options);
		public static string TextArea(string text, GUIStyle style, params GUILayoutOption[] options) => TextArea(text, -1, style, options);
		public static string TextArea(string text, int maxLength, GUIStyle style, params GUILayoutOption[] options)
			=> GUI.TextArea(GUILayoutUtility.DoGetRect(new GUIContent(text), style, options), text, maxLength, style);
		public static string PasswordField(string password, char maskChar, params GUILayoutOption[] options) => PasswordField(password, maskChar, -1, GUI.skin.textField, options);
		public static string PasswordField(string password, char maskChar, int maxLength, params GUILayoutOption[] options) => PasswordField(password, maskChar, maxLength, GUI.skin.textField, options);
		public static string PasswordField(string password, char maskChar, GUIStyle style, params GUILayoutOption[] options) => PasswordField(password, maskChar, -1, style, options);
		public static string PasswordField(string password, char maskChar, int maxLength, GUIStyle style, params GUILayoutOption[] options)
			=> GUI.PasswordField(GUILayoutUtility.DoGetRect(new GUIContent(new string(maskChar, (password ?? "").Length)), style, options), password, maskChar, maxLength, style);

		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
			=> HorizontalSlider(value, leftValue, rightValue, GUI.skin.horizontalSlider, GUI.skin.horizontalSliderThumb, options);
		public static float HorizontalSlider(float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb, params GUILayoutOption[] options)
			=> GUI.HorizontalSlider(GUILayoutUtility.DoGetRect(GUIContent.none, slider, options), value, leftValue, rightValue, slider, thumb);
		public static float VerticalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
			=> VerticalSlider(value, leftValue, rightValue, GUI.skin.verticalSlider, GUI.skin.verticalSliderThumb, options);
		public static float VerticalSlider(float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb, params GUILayoutOption[] options)
			=> GUI.VerticalSlider(GUILayoutUtility.DoGetRect(GUIContent.none, slider, options), value, leftValue, rightValue, slider, thumb);
		public static float HorizontalScrollbar(float value, float size, float leftValue, float rightValue, params GUILayoutOption[] options)
			=> HorizontalScrollbar(value, size, leftValue, rightValue, GUI.skin.horizontalScrollbar, options);
		public static float HorizontalScrollbar(float value, float size, float leftValue, float rightValue, GUIStyle style, params GUILayoutOption[] options)
			=> GUI.HorizontalScrollbar(GUILayoutUtility.DoGetRect(GUIContent.none, style, options), value, size, leftValue, rightValue, style);
		public static float VerticalScrollbar(float value, float size, float topValue, float bottomValue, params GUILayoutOption[] options)
			=> VerticalScrollbar(value, size, topValue, bottomValue, GUI.skin.verticalScrollbar, options);
		public static float VerticalScrollbar(float value, float size, float topValue, float bottomValue, GUIStyle style, params GUILayoutOption[] options)
			=> GUI.VerticalScrollbar(GUILayoutUtility.DoGetRect(GUIContent.none, style, options), value, size, topValue, bottomValue, style);

		// ---- spacing and groups ----
		public static void Space(float pixels) { GUILayoutUtility.Space(pixels); }
		public static void FlexibleSpace() { GUILayoutUtility.Flexible(); }

		public static void BeginHorizontal(params GUILayoutOption[] options) { GUILayoutUtility.Open(true, GUIStyle.none, options); }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { GUILayoutUtility.Open(true, style, options); }
		public static void BeginHorizontal(string text, GUIStyle style, params GUILayoutOption[] options) { GUILayoutUtility.Open(true, style, options); }
		public static void BeginHorizontal(Texture image, GUIStyle style, params GUILayoutOption[] options) { GUILayoutUtility.Open(true, style, options); }
		public static void BeginHorizontal(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { GUILayoutUtility.Open(true, style, options); }
		public static void EndHorizontal() { GUILayoutUtility.Close(); }
		public static void BeginVertical(params GUILayoutOption[] options) { GUILayoutUtility.Open(false, GUIStyle.none, options); }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { GUILayoutUtility.Open(false, style, options); }
		public static void BeginVertical(string text, GUIStyle style, params GUILayoutOption[] options) { GUILayoutUtility.Open(false, style, options); }
		public static void BeginVertical(Texture image, GUIStyle style, params GUILayoutOption[] options) { GUILayoutUtility.Open(false, style, options); }
		public static void BeginVertical(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { GUILayoutUtility.Open(false, style, options); }
		public static void EndVertical() { GUILayoutUtility.Close(); }

		public static void BeginArea(Rect screenRect) { GUILayoutUtility.BeginArea(screenRect, GUIContent.none, GUIStyle.none); }
		public static void BeginArea(Rect screenRect, string text) { GUILayoutUtility.BeginArea(screenRect, C(text), GUIStyle.none); }
		public static void BeginArea(Rect screenRect, Texture image) { GUILayoutUtility.BeginArea(screenRect, C(image), GUIStyle.none); }
		public static void BeginArea(Rect screenRect, GUIContent content) { GUILayoutUtility.BeginArea(screenRect, content, GUIStyle.none); }
		public static void BeginArea(Rect screenRect, GUIStyle style) { GUILayoutUtility.BeginArea(screenRect, GUIContent.none, style); }
		public static void BeginArea(Rect screenRect, string text, GUIStyle style) { GUILayoutUtility.BeginArea(screenRect, C(text), style); }
		public static void BeginArea(Rect screenRect, Texture image, GUIStyle style) { GUILayoutUtility.BeginArea(screenRect, C(image), style); }
		public static void BeginArea(Rect screenRect, GUIContent content, GUIStyle style) { GUILayoutUtility.BeginArea(screenRect, content, style); }
		public static void EndArea() { GUILayoutUtility.EndArea(); }

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
			=> GUILayoutUtility.BeginScroll(scrollPosition, false, false, GUI.skin.horizontalScrollbar, GUI.skin.verticalScrollbar, options);
		public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options)
			=> GUILayoutUtility.BeginScroll(scrollPosition, alwaysShowHorizontal, alwaysShowVertical, GUI.skin.horizontalScrollbar, GUI.skin.verticalScrollbar, options);
		public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options)
			=> GUILayoutUtility.BeginScroll(scrollPosition, false, false, horizontalScrollbar, verticalScrollbar, options);
		public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options)
			=> GUILayoutUtility.BeginScroll(scrollPosition, false, false, GUI.skin.horizontalScrollbar, GUI.skin.verticalScrollbar, options);
		public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, GUIStyle background, params GUILayoutOption[] options)
			=> GUILayoutUtility.BeginScroll(scrollPosition, alwaysShowHorizontal, alwaysShowVertical, horizontalScrollbar, verticalScrollbar, options);
		public static void EndScrollView() { GUILayoutUtility.EndScroll(); }

		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options) => Window(id, screenRect, func, C(text), GUI.skin.window, options);
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, Texture image, params GUILayoutOption[] options) => Window(id, screenRect, func, C(image), GUI.skin.window, options);
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, GUIContent content, params GUILayoutOption[] options) => Window(id, screenRect, func, content, GUI.skin.window, options);
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, GUIStyle style, params GUILayoutOption[] options) => Window(id, screenRect, func, C(text), style, options);
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, Texture image, GUIStyle style, params GUILayoutOption[] options) => Window(id, screenRect, func, C(image), style, options);
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, GUIContent content, GUIStyle style, params GUILayoutOption[] options)
		{
			GUI.DoWindow(id, screenRect, func, content, style, true);
			return screenRect;
		}
	}
}
