// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// IMGUI: GUI controls are recorded per frame (GUIRecorder); the host's queued clicks / texts / slider values answer them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace UnityEngine
{
	/// <summary>Host side of the IMGUI: what the last frame drew, and input for the next frame's controls.</summary>
	public static class GUIRecorder
	{
		public struct Control
		{
			public string kind;
			public Rect rect;      // absolute, after group / window / scroll view offsets (GUI.matrix not applied)
			public string text;    // content text, or the image's name when there is no text; value for sliders and fields
			public string name;    // GUI.SetNextControlName, if any
			public int depth;      // GUI.depth when drawn
			public bool enabled;   // GUI.enabled when drawn
			public override string ToString() => Describe(this);
		}

		internal static List<Control> frame = new List<Control>();
		static List<Control> last = new List<Control>();
		public static IReadOnlyList<Control> lastFrame => last;
		/// <summary>Number of complete OnGUI frames recorded since the last reset.</summary>
		public static int frames { get; private set; }

		static readonly HashSet<string> clickable = new HashSet<string> { "Button", "RepeatButton", "Toggle", "SelectionGrid", "Toolbar", "Window" };
		internal static bool IsClickable(string kind) => clickable.Contains(kind);

		// pending input for the next frame
		static string clickText;       // exact text to click (resolved from lastFrame), or raw text
		static int clickOccurrence;    // which control with that text (0 = first)
		static bool clickExactOnly;
		static bool clickArmed, clickLive;
		static readonly Dictionary<string, string> textsArmed = new Dictionary<string, string>();
		static readonly Dictionary<string, string> textsLive = new Dictionary<string, string>();
		static readonly Dictionary<int, float> slidersArmed = new Dictionary<int, float>();
		static readonly Dictionary<int, float> slidersLive = new Dictionary<int, float>();
		static int occurrenceSeen, sliderIndex;

		/// <summary>Queues a click for the next frame on the first clickable control whose text equals
		/// (or, failing that, contains) <paramref name="text"/>; returns whether the last frame had one.</summary>
		public static bool Click(string text)
		{
			text = text ?? "";
			int found = -1;
			for (int pass = 0; pass < 2 && found < 0; pass++)
				for (int i = 0; i < last.Count; i++)
				{
					var c = last[i];
					if (!IsClickable(c.kind)) continue;
					if (pass == 0 ? c.text == text : (c.text ?? "").IndexOf(text, StringComparison.Ordinal) >= 0) { found = i; break; }
				}
			if (found >= 0)
			{
				clickText = last[found].text; clickExactOnly = true; clickOccurrence = 0;
				for (int i = 0; i < found; i++) if (IsClickable(last[i].kind) && last[i].text == clickText) clickOccurrence++;
			}
			else { clickText = text; clickExactOnly = false; clickOccurrence = 0; }
			clickArmed = true;
			return found >= 0;
		}

		/// <summary>Queues a click for the next frame on control number <paramref name="index"/> of lastFrame.</summary>
		public static bool Click(int index)
		{
			if (index < 0 || index >= last.Count) return false;
			return Click(last[index].text);
		}

		/// <summary>Next frame, the TextField / TextArea / PasswordField named (SetNextControlName) or showing
		/// <paramref name="controlTextOrName"/> returns <paramref name="value"/>.</summary>
		public static void SetText(string controlTextOrName, string value) { textsArmed[controlTextOrName ?? ""] = value ?? ""; }

		/// <summary>Next frame, slider / scrollbar number <paramref name="index"/> (in drawing order) returns <paramref name="value"/>.</summary>
		public static void SetSlider(int index, float value) { slidersArmed[index] = value; }

		/// <summary>One line per control of the last frame: kind "text" x,y,w,h</summary>
		public static string Describe()
		{
			var sb = new StringBuilder();
			foreach (var c in last) sb.Append(Describe(c)).Append('\n');
			return sb.ToString();
		}
		static string Describe(Control c)
		{
			var ci = CultureInfo.InvariantCulture;
			return string.Format(ci, "{0} \"{1}\" {2},{3},{4},{5}", c.kind, c.text, Math.Round(c.rect.x, 1), Math.Round(c.rect.y, 1), Math.Round(c.rect.width, 1), Math.Round(c.rect.height, 1));
		}

		// ---- engine side ----
		internal static void BeginFrame()
		{
			frame = new List<Control>();
			clickLive = clickArmed; clickArmed = false;
			textsLive.Clear(); foreach (var kv in textsArmed) textsLive[kv.Key] = kv.Value; textsArmed.Clear();
			slidersLive.Clear(); foreach (var kv in slidersArmed) slidersLive[kv.Key] = kv.Value; slidersArmed.Clear();
			occurrenceSeen = 0; sliderIndex = 0;
		}
		internal static void EndFrame()
		{
			last = frame; frames++;
			clickLive = false; textsLive.Clear(); slidersLive.Clear();
		}
		internal static void Reset()
		{
			frame = new List<Control>(); last = new List<Control>(); frames = 0;
			clickArmed = clickLive = false; textsArmed.Clear(); textsLive.Clear(); slidersArmed.Clear(); slidersLive.Clear();
		}

		internal static void Add(Control c) { frame.Add(c); }

		// Does the queued click hit this clickable control (text as recorded)? Consumes the click.
		internal static bool TakeClick(string text)
		{
			if (!clickLive) return false;
			text = text ?? "";
			bool hit = clickExactOnly ? text == clickText : (text == clickText || text.IndexOf(clickText, StringComparison.Ordinal) >= 0);
			if (!hit) return false;
			if (clickExactOnly && occurrenceSeen++ < clickOccurrence) return false;
			clickLive = false;
			return true;
		}
		internal static bool TakeText(string name, string current, out string value)
		{
			value = null;
			if (textsLive.Count == 0) return false;
			string key = null;
			if (!string.IsNullOrEmpty(name) && textsLive.ContainsKey(name)) key = name;
			else if (textsLive.ContainsKey(current ?? "")) key = current ?? "";
			if (key == null) return false;
			value = textsLive[key]; textsLive.Remove(key);
			return true;
		}
		internal static int NextSliderIndex() => sliderIndex++;
		internal static bool TakeSlider(int index, out float value)
		{
			if (slidersLive.TryGetValue(index, out value)) { slidersLive.Remove(index); return true; }
			return false;
		}
	}

	public class ExitGUIException : Exception { }

	public static partial class GUI
	{
		public delegate void WindowFunction(int id);

		static GUISkin current, builtin;
		public static GUISkin skin
		{
			get { if (current == null) current = DefaultSkin; return current; }
			set { current = value; }
		}
		internal static GUISkin DefaultSkin { get { if ((object)builtin == null) builtin = new GUISkin { name = "GameSkin" }; return builtin; } }

		public static Color color { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static bool changed { get; set; }
		public static int depth { get; set; }
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static string tooltip { get; set; } = "";
		public static bool usePageScrollbars { get; set; } = true;
		internal static bool inFrame;

		static string nextName, focused = "";
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		internal static Vector2 origin = Vector2.zero;

		// ---- engine hooks (PlayerLoop) ----
		internal static void EngineBeginFrame()
		{
			current = null; color = Color.white; backgroundColor = Color.white; contentColor = Color.white;
			enabled = true; changed = false; depth = 0; matrix = Matrix4x4.identity; tooltip = "";
			groups.Clear(); origin = Vector2.zero; nextName = null;
			GUILayoutUtility.BeginFrame();
			GUIRecorder.BeginFrame();
			Event.current = new Event { type = EventType.Repaint, mousePosition = MouseGUI() };
			inFrame = true;
		}
		internal static void EngineEndFrame()
		{
			inFrame = false;
			GUILayoutUtility.EndFrame();
			GUIRecorder.EndFrame();
			Event.current = null;
		}
		internal static void EngineReset()
		{
			GUIRecorder.Reset();
			current = null; builtin = null; focused = ""; nextName = null;
			color = backgroundColor = contentColor = Color.white; enabled = true; changed = false; depth = 0;
			matrix = Matrix4x4.identity; tooltip = ""; groups.Clear(); origin = Vector2.zero;
			GUIUtility.hotControl = 0; GUIUtility.keyboardControl = 0;
			GUILayoutUtility.Reset();
			GL.EngineReset(); RenderTexture.active = null; Camera.current = null;
			Event.current = null; inFrame = false;
		}
		static Vector2 MouseGUI() { Vector3 m = Input.mousePosition; return new Vector2(m.x, Screen.height - m.y); }

		// ---- recording ----
		internal static string NameOf(Texture t) => t != null ? t.name : "";
		internal static string TextOf(GUIContent c)
		{
			if (c == null) return "";
			if (!string.IsNullOrEmpty(c.text)) return c.text;
			return c.image != null ? c.image.name : "";
		}
		internal static Rect Abs(Rect r) => new Rect(r.x + origin.x, r.y + origin.y, r.width, r.height);
		internal static void Record(string kind, Rect position, string text, GUIStyle style = null, GUIContent content = null)
		{
			var abs = Abs(position);
			GUIRecorder.Add(new GUIRecorder.Control { kind = kind, rect = abs, text = text ?? "", name = nextName, depth = depth, enabled = enabled });
			nextName = null;
			if (content != null && !string.IsNullOrEmpty(content.tooltip) && Event.current != null && abs.Contains(Event.current.mousePosition)) tooltip = content.tooltip;
		}
		static bool Clicked(string kind, Rect position, GUIContent content, GUIStyle style)
		{
			string text = TextOf(content);
			Record(kind, position, text, style, content);
			return enabled && GUIRecorder.TakeClick(text);
		}

		// ---- Label / Box ----
		public static void Label(Rect position, string text) { Label(position, GUIContent.Temp(text), skin.label); }
		public static void Label(Rect position, Texture image) { Label(position, GUIContent.Temp(image), skin.label); }
		public static void Label(Rect position, GUIContent content) { Label(position, content, skin.label); }
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, GUIContent.Temp(text), style); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Label(position, GUIContent.Temp(image), style); }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { Record("Label", position, TextOf(content), style, content); }

		public static void Box(Rect position, string text) { Box(position, GUIContent.Temp(text), skin.box); }
		public static void Box(Rect position, Texture image) { Box(position, GUIContent.Temp(image), skin.box); }
		public static void Box(Rect position, GUIContent content) { Box(position, content, skin.box); }
		public static void Box(Rect position, string text, GUIStyle style) { Box(position, GUIContent.Temp(text), style); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Box(position, GUIContent.Temp(image), style); }
		public static void Box(Rect position, GUIContent content, GUIStyle style) { Record("Box", position, TextOf(content), style, content); }

		// ---- Buttons ----
		public static bool Button(Rect position, string text) => Button(position, GUIContent.Temp(text), skin.button);
		public static bool Button(Rect position, Texture image) => Button(position, GUIContent.Temp(image), skin.button);
		public static bool Button(Rect position, GUIContent content) => Button(position, content, skin.button);
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, GUIContent.Temp(text), style);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, GUIContent.Temp(image), style);
		public static bool Button(Rect position, GUIContent content, GUIStyle style) => Clicked("Button", position, content, style);

		public static bool RepeatButton(Rect position, string text) => RepeatButton(position, GUIContent.Temp(text), skin.button);
		public static bool RepeatButton(Rect position, Texture image) => RepeatButton(position, GUIContent.Temp(image), skin.button);
		public static bool RepeatButton(Rect position, GUIContent content) => RepeatButton(position, content, skin.button);
		public static bool RepeatButton(Rect position, string text, GUIStyle style) => RepeatButton(position, GUIContent.Temp(text), style);
		public static bool RepeatButton(Rect position, Texture image, GUIStyle style) => RepeatButton(position, GUIContent.Temp(image), style);
		public static bool RepeatButton(Rect position, GUIContent content, GUIStyle style) => Clicked("RepeatButton", position, content, style);

		public static bool Toggle(Rect position, bool value, string text) => Toggle(position, value, GUIContent.Temp(text), skin.toggle);
		public static bool Toggle(Rect position, bool value, Texture image) => Toggle(position, value, GUIContent.Temp(image), skin.toggle);
		public static bool Toggle(Rect position, bool value, GUIContent content) => Toggle(position, value, content, skin.toggle);
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Toggle(position, value, GUIContent.Temp(text), style);
		public static bool Toggle(Rect position, bool value, Texture image, GUIStyle style) => Toggle(position, value, GUIContent.Temp(image), style);
		public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style)
		{
			if (!Clicked("Toggle", position, content, style)) return value;
			changed = true;
			return !value;
		}

		public static int Toolbar(Rect position, int selected, string[] texts) => Toolbar(position, selected, Contents(texts), skin.button);
		public static int Toolbar(Rect position, int selected, Texture[] images) => Toolbar(position, selected, Contents(images), skin.button);
		public static int Toolbar(Rect position, int selected, GUIContent[] content) => Toolbar(position, selected, content, skin.button);
		public static int Toolbar(Rect position, int selected, string[] texts, GUIStyle style) => Toolbar(position, selected, Contents(texts), style);
		public static int Toolbar(Rect position, int selected, Texture[] images, GUIStyle style) => Toolbar(position, selected, Contents(images), style);
		public static int Toolbar(Rect position, int selected, GUIContent[] contents, GUIStyle style)
			=> Grid("Toolbar", position, selected, contents, contents == null ? 1 : contents.Length, style);

		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) => SelectionGrid(position, selected, Contents(texts), xCount, skin.button);
		public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount) => SelectionGrid(position, selected, Contents(images), xCount, skin.button);
		public static int SelectionGrid(Rect position, int selected, GUIContent[] content, int xCount) => SelectionGrid(position, selected, content, xCount, skin.button);
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style) => SelectionGrid(position, selected, Contents(texts), xCount, style);
		public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount, GUIStyle style) => SelectionGrid(position, selected, Contents(images), xCount, style);
		public static int SelectionGrid(Rect position, int selected, GUIContent[] contents, int xCount, GUIStyle style)
			=> Grid("SelectionGrid", position, selected, contents, xCount, style);

		internal static GUIContent[] Contents(string[] texts)
		{
			if (texts == null) return new GUIContent[0];
			var r = new GUIContent[texts.Length];
			for (int i = 0; i < r.Length; i++) r[i] = new GUIContent(texts[i]);
			return r;
		}
		internal static GUIContent[] Contents(Texture[] images)
		{
			if (images == null) return new GUIContent[0];
			var r = new GUIContent[images.Length];
			for (int i = 0; i < r.Length; i++) r[i] = new GUIContent(images[i]);
			return r;
		}
		static int Grid(string kind, Rect position, int selected, GUIContent[] contents, int xCount, GUIStyle style)
		{
			if (contents == null || contents.Length == 0) return selected;
			xCount = Math.Max(1, xCount);
			int rows = (contents.Length + xCount - 1) / xCount;
			float w = position.width / xCount, h = position.height / rows;
			int result = selected;
			for (int i = 0; i < contents.Length; i++)
			{
				var cell = new Rect(position.x + (i % xCount) * w, position.y + (i / xCount) * h, w, h);
				if (Clicked(kind, cell, contents[i], style) && result == selected)
				{
					if (i != selected) changed = true;
					result = i;
				}
			}
			return result;
		}

		// ---- text fields ----
		public static string TextField(Rect position, string text) => TextField(position, text, -1, skin.textField);
		public static string TextField(Rect position, string text, int maxLength) => TextField(position, text, maxLength, skin.textField);
		public static string TextField(Rect position, string text, GUIStyle style) => TextField(position, text, -1, style);
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) => Field("TextField", position, text, maxLength, false, '\0', style);
		public static string TextArea(Rect position, string text) => TextArea(position, text, -1, skin.textArea);
		public static string TextArea(Rect position, string text, int maxLength) => TextArea(position, text, maxLength, skin.textArea);
		public static string TextArea(Rect position, string text, GUIStyle style) => TextArea(position, text, -1, style);
		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) => Field("TextArea", position, text, maxLength, true, '\0', style);
		public static string PasswordField(Rect position, string password, char maskChar) => PasswordField(position, password, maskChar, -1, skin.textField);
		public static string PasswordField(Rect position, string password, char maskChar, int maxLength) => PasswordField(position, password, maskChar, maxLength, skin.textField);
		public static string PasswordField(Rect position, string password, char maskChar, GUIStyle style) => PasswordField(position, password, maskChar, -1, style);
		public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style) => Field("PasswordField", position, password, maxLength, false, maskChar, style);

		internal static string Field(string kind, Rect position, string text, int maxLength, bool multiline, char mask, GUIStyle style)
		{
			text = text ?? "";
			string name = nextName;
			Record(kind, position, mask != '\0' ? new string(mask, text.Length) : text, style);
			string v;
			if (!enabled || !GUIRecorder.TakeText(name, text, out v)) return text;
			if (!multiline) v = v.Replace("\n", "").Replace("\r", "");
			if (maxLength >= 0 && v.Length > maxLength) v = v.Substring(0, maxLength);
			if (v != text) changed = true;
			return v;
		}

		// ---- sliders and scrollbars ----
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
			=> Slider("HorizontalSlider", position, value, 0f, leftValue, rightValue);
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
			=> Slider("HorizontalSlider", position, value, 0f, leftValue, rightValue);
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
			=> Slider("VerticalSlider", position, value, 0f, topValue, bottomValue);
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue, GUIStyle slider, GUIStyle thumb)
			=> Slider("VerticalSlider", position, value, 0f, topValue, bottomValue);
		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
			=> Slider("HorizontalScrollbar", position, value, size, leftValue, rightValue);
		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue, GUIStyle style)
			=> Slider("HorizontalScrollbar", position, value, size, leftValue, rightValue);
		public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue)
			=> Slider("VerticalScrollbar", position, value, size, topValue, bottomValue);
		public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue, GUIStyle style)
			=> Slider("VerticalScrollbar", position, value, size, topValue, bottomValue);
		public static float Slider(Rect position, float value, float size, float start, float end, GUIStyle slider, GUIStyle thumb, bool horiz, int id)
			=> Slider(horiz ? "HorizontalSlider" : "VerticalSlider", position, value, size, start, end);

		internal static float Slider(string kind, Rect position, float value, float size, float start, float end)
		{
			int index = GUIRecorder.NextSliderIndex();
			Record(kind, position, value.ToString("0.###", CultureInfo.InvariantCulture));
			float v;
			if (!enabled || !GUIRecorder.TakeSlider(index, out v)) return value;
			float lo = Math.Min(start, end), hi = Math.Max(start, end) - size;
			v = Math.Clamp(v, lo, Math.Max(lo, hi));
			if (v != value) changed = true;
			return v;
		}

		// ---- textures ----
		public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill, true, 0f); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image, scaleMode, true, 0f); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(position, image, scaleMode, alphaBlend, 0f); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			if (image == null) { Debug.LogError("Texture is null"); return; }
			Record("Texture", position, NameOf(image));
		}
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { DrawTextureWithTexCoords(position, image, texCoords, true); }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend)
		{
			if (image == null) { Debug.LogError("Texture is null"); return; }
			Record("Texture", position, NameOf(image));
		}

		// ---- groups, scroll views, windows ----
		public static void BeginGroup(Rect position) { BeginGroup(position, GUIContent.none, GUIStyle.none); }
		public static void BeginGroup(Rect position, string text) { BeginGroup(position, GUIContent.Temp(text), GUIStyle.none); }
		public static void BeginGroup(Rect position, Texture image) { BeginGroup(position, GUIContent.Temp(image), GUIStyle.none); }
		public static void BeginGroup(Rect position, GUIContent content) { BeginGroup(position, content, GUIStyle.none); }
		public static void BeginGroup(Rect position, GUIStyle style) { BeginGroup(position, GUIContent.none, style); }
		public static void BeginGroup(Rect position, string text, GUIStyle style) { BeginGroup(position, GUIContent.Temp(text), style); }
		public static void BeginGroup(Rect position, Texture image, GUIStyle style) { BeginGroup(position, GUIContent.Temp(image), style); }
		public static void BeginGroup(Rect position, GUIContent content, GUIStyle style)
		{
			if (content != null && (!string.IsNullOrEmpty(content.text) || content.image != null)) Record("Box", position, TextOf(content), style, content);
			Push(position.x, position.y);
		}
		public static void EndGroup() { Pop(); }
		internal static void Push(float dx, float dy) { groups.Push(origin); origin = new Vector2(origin.x + dx, origin.y + dy); }
		internal static void Pop()
		{
			if (groups.Count == 0) { Debug.LogError("GUI Error: You are pushing more GUIClips than you are popping. Make sure they are balanced)"); return; }
			origin = groups.Pop();
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) => BeginScrollView(position, scrollPosition, viewRect, false, false);
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
			=> BeginScrollView(position, scrollPosition, viewRect, alwaysShowHorizontal, alwaysShowVertical, skin.horizontalScrollbar, skin.verticalScrollbar);
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
			=> BeginScrollView(position, scrollPosition, viewRect, false, false, horizontalScrollbar, verticalScrollbar);
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			Record("ScrollView", position, "");
			float maxX = Math.Max(0f, viewRect.width - position.width), maxY = Math.Max(0f, viewRect.height - position.height);
			float sx = Math.Clamp(scrollPosition.x, 0f, maxX), sy = Math.Clamp(scrollPosition.y, 0f, maxY);
			float v;
			if (maxY > 0f || alwaysShowVertical)
			{
				int i = GUIRecorder.NextSliderIndex();
				Record("VerticalScrollbar", new Rect(position.xMax - 15f, position.y, 15f, position.height), sy.ToString("0.###", CultureInfo.InvariantCulture));
				if (GUIRecorder.TakeSlider(i, out v)) sy = Math.Clamp(v, 0f, maxY);
			}
			if (maxX > 0f || alwaysShowHorizontal)
			{
				int i = GUIRecorder.NextSliderIndex();
				Record("HorizontalScrollbar", new Rect(position.x, position.yMax - 15f, position.width, 15f), sx.ToString("0.###", CultureInfo.InvariantCulture));
				if (GUIRecorder.TakeSlider(i, out v)) sx = Math.Clamp(v, 0f, maxX);
			}
			Push(position.x - sx - viewRect.x, position.y - sy - viewRect.y);
			return new Vector2(sx, sy);
		}
		public static void EndScrollView() { Pop(); }
		public static void EndScrollView(bool handleScrollWheel) { Pop(); }
		public static void ScrollTo(Rect position) { }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) => Window(id, clientRect, func, GUIContent.Temp(text), skin.window);
		public static Rect Window(int id, Rect clientRect, WindowFunction func, Texture image) => Window(id, clientRect, func, GUIContent.Temp(image), skin.window);
		public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent content) => Window(id, clientRect, func, content, skin.window);
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) => Window(id, clientRect, func, GUIContent.Temp(text), style);
		public static Rect Window(int id, Rect clientRect, WindowFunction func, Texture image, GUIStyle style) => Window(id, clientRect, func, GUIContent.Temp(image), style);
		public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent title, GUIStyle style)
		{
			DoWindow(id, clientRect, func, title, style, false);
			return clientRect;
		}
		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text) => Window(id, clientRect, func, text);
		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, GUIContent content) => Window(id, clientRect, func, content);
		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) => Window(id, clientRect, func, text, style);

		internal static void DoWindow(int id, Rect clientRect, WindowFunction func, GUIContent title, GUIStyle style, bool layout)
		{
			Clicked("Window", clientRect, title, style);
			// A window's contents start at the screen origin again: windows are not clipped by groups.
			groups.Push(origin); origin = new Vector2(clientRect.x, clientRect.y);
			Matrix4x4 m = matrix; Color c = color, bg = backgroundColor, cc = contentColor; bool en = enabled;
			if (layout) GUILayoutUtility.BeginWindow(clientRect, style);
			try { if (func != null) func(id); }
			finally
			{
				if (layout) GUILayoutUtility.EndWindow();
				origin = groups.Pop();
				matrix = m; color = c; backgroundColor = bg; contentColor = cc; enabled = en;
			}
		}
		public static void DragWindow() { }
		public static void DragWindow(Rect position) { }
		public static void BringWindowToFront(int windowID) { }
		public static void BringWindowToBack(int windowID) { }
		public static void FocusWindow(int windowID) { }
		public static void UnfocusWindow() { }

		// ---- focus and names ----
		public static void SetNextControlName(string name) { nextName = name; }
		public static string GetNameOfFocusedControl() => focused;
		public static void FocusControl(string name) { focused = name ?? ""; }
	}

	public enum FocusType { Native = 0, Keyboard = 1, Passive = 2 }

	public class GUIUtility
	{
		static int nextID;
		public static int hotControl { get; set; }
		public static int keyboardControl { get; set; }
		public static string systemCopyBuffer { get; set; } = "";
		public static bool hasModalWindow => false;

		public static int GetControlID(FocusType focus) => ++nextID;
		public static int GetControlID(int hint, FocusType focus) => ++nextID;
		public static int GetControlID(GUIContent contents, FocusType focus) => ++nextID;
		public static int GetControlID(FocusType focus, Rect position) => ++nextID;
		public static int GetControlID(int hint, FocusType focus, Rect position) => ++nextID;
		public static object GetStateObject(Type t, int controlID) => Activator.CreateInstance(t);
		public static object QueryStateObject(Type t, int controlID) => null;
		internal static void ResetIDs() { nextID = 0; }

		public static Vector2 GUIToScreenPoint(Vector2 guiPoint)
		{
			Vector3 p = GUI.matrix.MultiplyPoint3x4(new Vector3(guiPoint.x + GUI.origin.x, guiPoint.y + GUI.origin.y, 0f));
			return new Vector2(p.x, p.y);
		}
		public static Vector2 ScreenToGUIPoint(Vector2 screenPoint)
		{
			Vector3 p = GUI.matrix.inverse.MultiplyPoint3x4(new Vector3(screenPoint.x, screenPoint.y, 0f));
			return new Vector2(p.x - GUI.origin.x, p.y - GUI.origin.y);
		}
		public static Rect GUIToScreenRect(Rect guiRect)
		{
			Vector2 a = GUIToScreenPoint(new Vector2(guiRect.x, guiRect.y)), b = GUIToScreenPoint(new Vector2(guiRect.xMax, guiRect.yMax));
			return Rect.MinMaxRect(a.x, a.y, b.x, b.y);
		}
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			Matrix4x4 m = GUI.matrix;
			Vector3 p = new Vector3(pivotPoint.x + GUI.origin.x, pivotPoint.y + GUI.origin.y, 0f);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.Euler(0f, 0f, angle), Vector3.one) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * m;
		}
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			Matrix4x4 m = GUI.matrix;
			Vector3 p = new Vector3(pivotPoint.x + GUI.origin.x, pivotPoint.y + GUI.origin.y, 0f);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.identity, new Vector3(scale.x, scale.y, 1f)) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * m;
		}
		public static void ExitGUI() { throw new ExitGUIException(); }
	}
}
