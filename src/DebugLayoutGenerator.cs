using UnityEngine;

/// <summary>
/// Makes the gradient textures of ColorPicker's selectors: one channel runs along x (and a second
/// one along y); the other channels are full (alpha over a grey check).
/// </summary>
public static class DebugLayoutGenerator {
	const int defaultWidth = 256;
	const int defaultHeight = 16;

	public static Texture2D GenerateTexture(Rect r, ColorPicker.ColorType a) {
		return Generate((int)r.width, (int)r.height, a, ColorPicker.ColorType.none, new HSBAColor(0, 1, 1, 1));
	}

	public static Texture2D GenerateTexture(Rect r, ColorPicker.ColorType a, ColorPicker.ColorType b) {
		return Generate((int)r.width, (int)r.height, a, b, new HSBAColor(0, 1, 1, 1));
	}

	public static Texture2D GenerateTexture(ColorPicker.ColorType a) {
		return Generate(defaultWidth, defaultHeight, a, ColorPicker.ColorType.none, new HSBAColor(0, 1, 1, 1));
	}

	public static Texture2D GenerateTexture(ColorPicker.ColorType a, ColorPicker.ColorType b) {
		return Generate(defaultWidth, defaultWidth, a, b, new HSBAColor(0, 1, 1, 1));
	}

	/// <summary>
	/// Repaints texture in place for channel t, the other channels taken from color.
	/// </summary>
	public static void GenerateTexture(Texture2D texture, ColorPicker.ColorType t, ref HSBAColor color) {
		Fill(texture, t, ColorPicker.ColorType.none, color);
	}

	static Texture2D Generate(int width, int height, ColorPicker.ColorType a, ColorPicker.ColorType b, HSBAColor color) {
		Texture2D tex = new Texture2D(Mathf.Max(1, width), Mathf.Max(1, height));
		Fill(tex, a, b, color);
		return tex;
	}

	static void Fill(Texture2D tex, ColorPicker.ColorType a, ColorPicker.ColorType b, HSBAColor color) {
		for(int y = 0; y < tex.height; y++) {
			for(int x = 0; x < tex.width; x++) {
				HSBAColor c = color;
				Set(ref c, a, tex.width > 1 ? x / (float)(tex.width - 1) : 0f);
				Set(ref c, b, tex.height > 1 ? y / (float)(tex.height - 1) : 0f);
				Color rgb = ToColor(c);
				if(a == ColorPicker.ColorType.alpha || b == ColorPicker.ColorType.alpha) {
					// Alpha shows over a grey check.
					float check = ((x / 4 + y / 4) % 2 == 0) ? 0.8f : 0.5f;
					rgb = Color.Lerp(new Color(check, check, check, 1f), new Color(rgb.r, rgb.g, rgb.b, 1f), c.a);
				}
				tex.SetPixel(x, y, rgb);
			}
		}
		tex.Apply();
	}

	static void Set(ref HSBAColor c, ColorPicker.ColorType t, float v) {
		switch(t) {
			case ColorPicker.ColorType.hue: c.h = v; break;
			case ColorPicker.ColorType.saturation: c.s = v; break;
			case ColorPicker.ColorType.brightness: c.b = v; break;
			case ColorPicker.ColorType.alpha: c.a = v; break;
		}
	}

	/// <summary> HSB to RGB (hue a fraction of a turn). </summary>
	static Color ToColor(HSBAColor c) {
		float r = c.b, g = c.b, bl = c.b;
		if(c.s > 0) {
			float h = (c.h % 1f) * 6f;
			int i = (int)Mathf.Floor(h);
			float f = h - i;
			float p = c.b * (1 - c.s), q = c.b * (1 - c.s * f), t = c.b * (1 - c.s * (1 - f));
			switch(i) {
				case 0: r = c.b; g = t; bl = p; break;
				case 1: r = q; g = c.b; bl = p; break;
				case 2: r = p; g = c.b; bl = t; break;
				case 3: r = p; g = q; bl = c.b; break;
				case 4: r = t; g = p; bl = c.b; break;
				default: r = c.b; g = p; bl = q; break;
			}
		}
		return new Color(r, g, bl, c.a);
	}
}
