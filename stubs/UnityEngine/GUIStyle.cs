// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// GUIStyle, GUIStyleState, GUISkin (a default skin when none is set), GUIContent, Font and text enums.
using System;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
	public enum ImagePosition { ImageLeft = 0, ImageAbove = 1, ImageOnly = 2, TextOnly = 3 }
	public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
	public enum TextClipping { Overflow = 0, Clip = 1 }

	public class Font : Object
	{
		public int fontSize { get; set; } = 13;
		public Font() { }
	}

	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
		public Texture2D[] scaledBackgrounds = new Texture2D[0];
		public GUIStyleState() { }
		internal GUIStyleState Copy() => new GUIStyleState { background = background, textColor = textColor, scaledBackgrounds = (Texture2D[])scaledBackgrounds.Clone() };
	}

	[Serializable]
	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";
		/// <summary>
		/// A new empty content is built on each read, unlike Unity, where GUIContent.none is one
		/// shared instance.
		/// </summary>
		public static GUIContent none => new GUIContent("");

		public GUIContent() { }
		public GUIContent(string text) { this.text = text ?? ""; }
		public GUIContent(Texture image) { this.image = image; }

		internal static GUIContent Temp(string t) => new GUIContent(t);
	}

	[Serializable]
	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public GUIStyleState focused = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState();
		public GUIStyleState onHover = new GUIStyleState();
		public GUIStyleState onActive = new GUIStyleState();
		public GUIStyleState onFocused = new GUIStyleState();
		public RectOffset border = new RectOffset();
		public RectOffset margin = new RectOffset();
		public RectOffset padding = new RectOffset();
		public RectOffset overflow = new RectOffset();
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool wordWrap;
		public bool richText = true;
		public TextClipping clipping;
		public ImagePosition imagePosition;
		public Vector2 contentOffset;
		public float fixedWidth;
		public float fixedHeight;
		public bool stretchWidth = true;
		public bool stretchHeight;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			if (other == null) return;
			name = other.name;
			normal = other.normal.Copy(); hover = other.hover.Copy(); active = other.active.Copy(); focused = other.focused.Copy();
			onNormal = other.onNormal.Copy(); onHover = other.onHover.Copy(); onActive = other.onActive.Copy(); onFocused = other.onFocused.Copy();
			border = CopyOf(other.border); margin = CopyOf(other.margin); padding = CopyOf(other.padding); overflow = CopyOf(other.overflow);
			font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment;
			wordWrap = other.wordWrap; richText = other.richText; clipping = other.clipping; imagePosition = other.imagePosition;
			contentOffset = other.contentOffset; fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight;
			stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
		}
		static RectOffset CopyOf(RectOffset o) => o == null ? new RectOffset() : new RectOffset(o.left, o.right, o.top, o.bottom);

		/// <summary>
		/// A new style named "none" is built on each read, unlike Unity, which hands back one
		/// shared style, so comparing against GUIStyle.none by reference never matches here.
		/// </summary>
		public static GUIStyle none => new GUIStyle { name = "none" };

		// Text metrics of a plain font: an average glyph is 0.55 of the size wide, a line 1.2 of it high.
		internal float Size => fontSize > 0 ? fontSize : (font != null && font.fontSize > 0 ? font.fontSize : 13);
		public float lineHeight => (float)Math.Round(Size * 1.2f);
		internal float TextWidth(string t)
		{
			if (string.IsNullOrEmpty(t)) return 0f;
			float widest = 0f;
			foreach (string line in StripTags(t).Split('\n')) widest = Math.Max(widest, line.Length * Size * 0.55f);
			return (float)Math.Ceiling(widest);
		}
		/// <summary>
		/// Any tag whose name starts with b, i, color or size is dropped from the measured text,
		/// and every other tag is kept and counted as characters; Unity's rich text also
		/// understands tags such as material and quad.
		/// </summary>
		string StripTags(string t)
		{
			if (!richText || t.IndexOf('<') < 0) return t;
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < t.Length; i++)
			{
				if (t[i] == '<')
				{
					int e = t.IndexOf('>', i);
					if (e > i) { string tag = t.Substring(i + 1, e - i - 1).TrimStart('/'); if (tag.StartsWith("b") || tag.StartsWith("i") || tag.StartsWith("color") || tag.StartsWith("size")) { i = e; continue; } }
				}
				sb.Append(t[i]);
			}
			return sb.ToString();
		}
		int LineCount(string t, float width)
		{
			if (string.IsNullOrEmpty(t)) return 1;
			int n = 0;
			foreach (string line in StripTags(t).Split('\n'))
			{
				float w = line.Length * Size * 0.55f;
				n += wordWrap && width > 0f ? Math.Max(1, (int)Math.Ceiling(w / width)) : 1;
			}
			return n;
		}

		/// <summary>
		/// The width comes from the character-count estimate and not from real glyph metrics, so
		/// sizes differ from Unity's whenever the text has narrow or wide characters.
		/// </summary>
		public Vector2 CalcSize(GUIContent content)
		{
			string t = content != null ? content.text : "";
			Texture img = content != null ? content.image : null;
			float w = TextWidth(t), h = string.IsNullOrEmpty(t) && img != null ? 0f : lineHeight * LineCount(t, 0f);
			if (img != null && imagePosition != ImagePosition.TextOnly)
			{
				if (imagePosition == ImagePosition.ImageAbove) { w = Math.Max(w, img.width); h += img.height; }
				else if (imagePosition == ImagePosition.ImageOnly) { w = img.width; h = img.height; }
				else { w += img.width; h = Math.Max(h, img.height); }
			}
			w += padding.horizontal; h += padding.vertical;
			if (fixedWidth > 0f) w = fixedWidth;
			if (fixedHeight > 0f) h = fixedHeight;
			return new Vector2(w, h);
		}
		public float CalcHeight(GUIContent content, float width)
		{
			if (fixedHeight > 0f) return fixedHeight;
			string t = content != null ? content.text : "";
			float h = lineHeight * LineCount(t, width - padding.horizontal);
			if (content != null && content.image != null && imagePosition != ImagePosition.TextOnly) h = Math.Max(h, content.image.height);
			return h + padding.vertical;
		}

		public override string ToString() => "GUIStyle '" + name + "'";
	}

	public class GUISkin : ScriptableObject
	{
		public GUIStyle box = Named("box", 4, true);
		public GUIStyle label = Named("label", 3, false);
		public GUIStyle textField = Named("textfield", 3, false);
		public GUIStyle textArea = Named("textarea", 3, false);
		public GUIStyle button = Named("button", 6, true);
		public GUIStyle toggle = Named("toggle", 2, false);
		public GUIStyle window = Named("window", 8, true);
		public GUIStyle horizontalSlider = Named("horizontalslider", 0, false);
		public GUIStyle horizontalSliderThumb = Named("horizontalsliderthumb", 0, false);
		public GUIStyle verticalSlider = Named("verticalslider", 0, false);
		public GUIStyle horizontalScrollbar = Named("horizontalscrollbar", 0, false);
		public GUIStyle verticalScrollbar = Named("verticalscrollbar", 0, false);

		public GUISkin()
		{
			label.wordWrap = true; textArea.wordWrap = true;
			label.normal.textColor = box.normal.textColor = button.normal.textColor = toggle.normal.textColor = window.normal.textColor = new Color(0.9f, 0.9f, 0.9f, 1f);
			textField.normal.textColor = textArea.normal.textColor = new Color(0.8f, 0.8f, 0.8f, 1f);
			button.alignment = TextAnchor.MiddleCenter; box.alignment = TextAnchor.UpperCenter; window.alignment = TextAnchor.UpperCenter;
			button.margin = new RectOffset(4, 4, 4, 4); toggle.margin = new RectOffset(4, 4, 4, 4); label.margin = new RectOffset(4, 4, 4, 4);
			textField.margin = new RectOffset(4, 4, 4, 4); box.margin = new RectOffset(4, 4, 4, 4);
			toggle.padding = new RectOffset(15, 0, 3, 0);
			window.padding = new RectOffset(8, 8, 18, 8);
			horizontalSlider.fixedHeight = 12f; horizontalSliderThumb.fixedWidth = 10f; horizontalSliderThumb.fixedHeight = 12f;
			verticalSlider.fixedWidth = 12f; verticalSlider.stretchWidth = false; verticalSlider.stretchHeight = true;
			horizontalScrollbar.fixedHeight = 15f; verticalScrollbar.fixedWidth = 15f; verticalScrollbar.stretchWidth = false;
		}
		static GUIStyle Named(string n, int pad, bool stretch) => new GUIStyle { name = n, padding = new RectOffset(pad, pad, pad / 2 + 1, pad / 2 + 1), stretchWidth = stretch };
	}
}
