/*
 * A hue, saturation, brightness and alpha color with each part kept in 0..1, where hue is a
 * fraction of a full turn (green is one third), plus a conversion from Unity's RGB Color.
 */
using UnityEngine;

public struct HSBAColor {
	public static readonly HSBAColor white = new HSBAColor(0, 0, 1, 1);
	public static readonly HSBAColor blue = new HSBAColor(0.666666667f, 1, 1, 1);
	public static readonly HSBAColor green = new HSBAColor(0.333333333f, 1, 1, 1);
	public static readonly HSBAColor yellow = new HSBAColor(0.166666667f, 1, 1, 1);
	public static readonly HSBAColor red = new HSBAColor(0, 1, 1, 1);
	public static readonly HSBAColor cyan = new HSBAColor(0.5f, 1, 1, 1);
	public static readonly HSBAColor magenta = new HSBAColor(0.833333333f, 1, 1, 1);
	/// <summary>
	/// Unlike the others, black has alpha 0.
	/// </summary>
	public static readonly HSBAColor black = new HSBAColor(0, 0, 0, 0);

	internal float h; 
	internal float s; 
	internal float b; 
	internal float a; 

	public HSBAColor(float hue, float saturation, float brightness, float alpha) {
		h = Mathf.Clamp01(hue); 
		s = Mathf.Clamp01(saturation); 
		b = Mathf.Clamp01(brightness); 
		a = Mathf.Clamp01(alpha);
	}

	public HSBAColor(Color c) {
		float max = Mathf.Max(c.r, Mathf.Max(c.g, c.b));
		// A black input has no hue or saturation; only its alpha is kept.
		if(max <= 0) {
			h = 0; s = 0; b = 0; a = c.a;
		} else {
			float min = Mathf.Min(c.r, Mathf.Min(c.g, c.b));
			float dif = max - min;
			if(max > min) {
				// Hue in degrees comes from whichever channel is largest, and the red branch adds
				// 360 when blue exceeds green. For (1, 0.5, 0), red leads with a spread of 1, so
				// hue = 0.5*60 = 30 degrees, stored as 30/360 ≈ 0.083.
				if(c.g == max) {
					h = (c.b - c.r) / dif * 60f + 120f;
				} else
					if(c.b == max) {
						h = (c.r - c.g) / dif * 60f + 240f;
					} else
						if(c.b > c.g) {
							h = (c.g - c.b) / dif * 60f + 360f;
						} else {
							h = (c.g - c.b) / dif * 60f;
						}
				if(h < 0)
					h = h + 360f;
			} else
				h = 0;
			h *= 1f/360f;
			// Saturation is the spread relative to the largest channel, 1 in that example, and
			// brightness is the largest channel itself.
			s = dif / max;
			b = max;
			a = c.a;
		}
	}

	public float hue {
		get { return h; }
		set { h = Mathf.Clamp01(value); }
	}

	public float saturation {
		get { return s; }
		set { s = Mathf.Clamp01(value); }
	}

	public float brightness {
		get { return b; }
		set { b = Mathf.Clamp01(value); }
	}

	public float alpha {
		get { return a; }
		set { a = Mathf.Clamp01(value); }
	}
}
