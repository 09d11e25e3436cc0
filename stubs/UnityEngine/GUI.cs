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

		/// <summary>Next frame, the TextField showing <paramref name="controlText"/> returns <paramref name="value"/>.</summary>
		public static void SetText(string controlText, string value) { textsArmed[controlText ?? ""] = value ?? ""; }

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
			// On an exact match, same-text controls are counted in drawing order. For
			// clickOccurrence 2, the first two matches return false and the third takes the click.
			if (clickExactOnly && occurrenceSeen++ < clickOccurrence) return false;
			clickLive = false;
			return true;
		}
		internal static bool TakeText(string current, out string value)
		{
			value = null;
			string key = current ?? "";
			if (!textsLive.ContainsKey(key)) return false;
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

	public static partial class GUI
	{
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

		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		internal static Vector2 origin = Vector2.zero;

		// ---- engine hooks (PlayerLoop) ----
		internal static void EngineBeginFrame()
		{
			current = null; color = Color.white; backgroundColor = Color.white; contentColor = Color.white;
			enabled = true; changed = false; depth = 0; matrix = Matrix4x4.identity; tooltip = "";
			groups.Clear(); origin = Vector2.zero;
			GUILayoutUtility.BeginFrame();
			GUIRecorder.BeginFrame();
			// Only one OnGUI pass a frame is made here, always as a Repaint event with
			// Input.mousePosition flipped to a top-left origin. Unity also runs OnGUI for Layout
			// and for each mouse and key event.
			Event.current = new Event { type = EventType.Repaint, mousePosition = MouseGUI() };
		}
		internal static void EngineEndFrame()
		{
			GUILayoutUtility.EndFrame();
			GUIRecorder.EndFrame();
			Event.current = null;
		}
		internal static void EngineReset()
		{
			GUIRecorder.Reset();
			current = null; builtin = null;
			color = backgroundColor = contentColor = Color.white; enabled = true; changed = false; depth = 0;
			matrix = Matrix4x4.identity; tooltip = ""; groups.Clear(); origin = Vector2.zero;
			GUIUtility.hotControl = 0; GUIUtility.keyboardControl = 0;
			GUILayoutUtility.Reset();
			GL.EngineReset(); RenderTexture.active = null; Camera.current = null;
			Event.current = null;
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
			GUIRecorder.Add(new GUIRecorder.Control { kind = kind, rect = abs, text = text ?? "", depth = depth, enabled = enabled });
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
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, GUIContent.Temp(text), style); }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { Record("Label", position, TextOf(content), style, content); }

		public static void Box(Rect position, string text) { Box(position, GUIContent.Temp(text), skin.box); }
		public static void Box(Rect position, string text, GUIStyle style) { Box(position, GUIContent.Temp(text), style); }
		public static void Box(Rect position, GUIContent content, GUIStyle style) { Record("Box", position, TextOf(content), style, content); }

		// ---- Buttons ----
		public static bool Button(Rect position, string text) => Button(position, GUIContent.Temp(text), skin.button);
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, GUIContent.Temp(text), style);
		/// <summary>
		/// Returns true only when GUI.enabled is on and the host queued a click through
		/// GUIRecorder.Click that matches this button's text. The mouse is never looked at, unlike
		/// Unity's button.
		/// </summary>
		public static bool Button(Rect position, GUIContent content, GUIStyle style) => Clicked("Button", position, content, style);

		// ---- text fields ----
		public static string TextField(Rect position, string text, GUIStyle style) => TextField(position, text, -1, style);
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) => Field("TextField", position, text, maxLength, false, '\0', style);

		internal static string Field(string kind, Rect position, string text, int maxLength, bool multiline, char mask, GUIStyle style)
		{
			text = text ?? "";
			Record(kind, position, mask != '\0' ? new string(mask, text.Length) : text, style);
			string v;
			// The text changes only when GUIRecorder.SetText was called for the text the field
			// shows now. Keys typed by the player are never read here.
			if (!enabled || !GUIRecorder.TakeText(text, out v)) return text;
			if (!multiline) v = v.Replace("\n", "").Replace("\r", "");
			if (maxLength >= 0 && v.Length > maxLength) v = v.Substring(0, maxLength);
			if (v != text) changed = true;
			return v;
		}

		// ---- sliders ----
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
			=> Slider("HorizontalSlider", position, value, 0f, leftValue, rightValue);
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
			=> Slider("HorizontalSlider", position, value, 0f, leftValue, rightValue);

		internal static float Slider(string kind, Rect position, float value, float size, float start, float end)
		{
			int index = GUIRecorder.NextSliderIndex();
			Record(kind, position, value.ToString("0.###", CultureInfo.InvariantCulture));
			float v;
			// The value changes only when GUIRecorder.SetSlider named this slider's index in
			// drawing order. Dragging with the mouse is not simulated.
			if (!enabled || !GUIRecorder.TakeSlider(index, out v)) return value;
			float lo = Math.Min(start, end), hi = Math.Max(start, end) - size;
			v = Math.Clamp(v, lo, Math.Max(lo, hi));
			if (v != value) changed = true;
			return v;
		}

		// ---- textures ----
		public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill, true, 0f); }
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

		// ---- groups ----
		public static void BeginGroup(Rect position) { BeginGroup(position, GUIContent.none, GUIStyle.none); }
		public static void BeginGroup(Rect position, GUIStyle style) { BeginGroup(position, GUIContent.none, style); }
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
	}

	public class GUIUtility
	{
		public static int hotControl { get; set; }
		public static int keyboardControl { get; set; }
	}
}
