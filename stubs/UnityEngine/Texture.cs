// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Texture, Texture2D (real pixels, PNG in), RenderTexture and their enums.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
	public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
	public enum ScaleMode { StretchToFill = 0, ScaleAndCrop = 1, ScaleToFit = 2 }
	public enum TextureFormat
	{
		Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12,
		RGBA4444 = 13, BGRA32 = 14, PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33,
		ETC_RGB4 = 34, ATC_RGB4 = 35, ATC_RGBA8 = 36
	}
	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, DefaultHDR = 9, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15, R8 = 16 }
	public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }

	public class Texture : Object
	{
		internal int w, h;
		public virtual int width { get => w; set => w = value; }
		public virtual int height { get => h; set => h = value; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		internal byte[] rawBytes;
		public TextureFormat format { get; private set; }
		public int mipmapCount { get; private set; } = 1;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			w = Math.Max(0, width); h = Math.Max(0, height); this.format = format;
			pixels = new Color[w * h];
			mipmapCount = mipmap ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(w, h)), 2)) : 1;
		}

		public override int width { get => w; set => throw new Exception("Texture2D width is read-only: use Resize."); }
		public override int height { get => h; set => throw new Exception("Texture2D height is read-only: use Resize."); }

		static Texture2D white;
		public static Texture2D whiteTexture { get { if (white == null) { white = Filled(Color.white); white.name = "UnityWhite"; } return white; } }
		static Texture2D Filled(Color c)
		{
			var t = new Texture2D(4, 4, TextureFormat.ARGB32, false);
			for (int i = 0; i < t.pixels.Length; i++) t.pixels[i] = c;
			return t;
		}

		int Index(int x, int y)
		{
			if (wrapMode == TextureWrapMode.Repeat)
			{
				x = ((x % w) + w) % w; y = ((y % h) + h) % h;
			}
			else
			{
				x = Math.Clamp(x, 0, w - 1); y = Math.Clamp(y, 0, h - 1);
			}
			return y * w + x;
		}

		public Color GetPixel(int x, int y) => w == 0 || h == 0 ? Color.clear : pixels[Index(x, y)];
		public void SetPixel(int x, int y, Color color)
		{
			if (x < 0 || y < 0 || x >= w || y >= h) return;
			pixels[y * w + x] = color;
		}
		/// <summary>
		/// miplevel is ignored and level 0 is always written; Unity writes the given mip level,
		/// whose smaller array would throw the length check here.
		/// </summary>
		public void SetPixels(Color[] colors, int miplevel = 0)
		{
			if (colors == null || colors.Length < pixels.Length) throw new ArgumentException("Texture2D.SetPixels: size of data to be filled was larger than the size of data specified");
			Array.Copy(colors, pixels, pixels.Length);
		}
		/// <summary>
		/// Does nothing here; in Unity it uploads pixel changes to the GPU, and until then those
		/// changes do not show when the texture is drawn.
		/// </summary>
		public void Apply() { }
		public bool Resize(int width, int height)
		{
			w = Math.Max(0, width); h = Math.Max(0, height); pixels = new Color[w * h];
			return true;
		}

		// PNG (8-bit grey / RGB / RGBA, not interlaced) is decoded; anything else keeps its bytes and a blank texture.
		public bool LoadImage(byte[] data)
		{
			// Unity also decodes JPG, palette PNG (colour type 3) and 16-bit PNG, but in this stub
			// those load as a blank texture and return false.
			rawBytes = data;
			try
			{
				if (DecodePng(data)) return true;
			}
			catch (Exception) { }
			if (w == 0 || h == 0) Resize(8, 8);
			else pixels = new Color[w * h];
			return false;
		}

		bool DecodePng(byte[] data)
		{
			if (data == null || data.Length < 8 || data[0] != 0x89 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
			int pos = 8, pw = 0, ph = 0, depth = 0, ctype = 0, interlace = 0;
			var idat = new MemoryStream();
			while (pos + 8 <= data.Length)
			{
				int len = (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];
				string type = System.Text.Encoding.ASCII.GetString(data, pos + 4, 4);
				int body = pos + 8;
				if (type == "IHDR")
				{
					pw = (data[body] << 24) | (data[body + 1] << 16) | (data[body + 2] << 8) | data[body + 3];
					ph = (data[body + 4] << 24) | (data[body + 5] << 16) | (data[body + 6] << 8) | data[body + 7];
					depth = data[body + 8]; ctype = data[body + 9]; interlace = data[body + 12];
				}
				else if (type == "IDAT") idat.Write(data, body, len);
				else if (type == "IEND") break;
				pos = body + len + 4;
			}
			int channels = ctype == 0 ? 1 : ctype == 2 ? 3 : ctype == 4 ? 2 : ctype == 6 ? 4 : 0;
			if (depth != 8 || channels == 0 || interlace != 0 || pw <= 0 || ph <= 0) return false;
			idat.Position = 0;
			var raw = new MemoryStream();
			using (var z = new ZLibStream(idat, CompressionMode.Decompress)) z.CopyTo(raw);
			byte[] buf = raw.ToArray();
			int stride = pw * channels;
			var prev = new byte[stride];
			var cur = new byte[stride];
			var result = new Color[pw * ph];
			for (int row = 0; row < ph; row++)
			{
				int o = row * (stride + 1);
				byte filter = buf[o];
				for (int i = 0; i < stride; i++)
				{
					int a = i >= channels ? cur[i - channels] : 0, b = prev[i], c = i >= channels ? prev[i - channels] : 0;
					int x = buf[o + 1 + i];
					switch (filter)
					{
						case 1: x += a; break;
						case 2: x += b; break;
						case 3: x += (a + b) / 2; break;
						case 4:
							int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
							x += (pa <= pb && pa <= pc) ? a : (pb <= pc ? b : c);
							break;
					}
					cur[i] = (byte)x;
				}
				int y = ph - 1 - row; // PNG rows go top-down; Unity textures bottom-up
				for (int i = 0; i < pw; i++)
				{
					int k = i * channels;
					Color32 col = channels == 1 ? new Color32(cur[k], cur[k], cur[k], 255)
						: channels == 2 ? new Color32(cur[k], cur[k], cur[k], cur[k + 1])
						: channels == 3 ? new Color32(cur[k], cur[k + 1], cur[k + 2], 255)
						: new Color32(cur[k], cur[k + 1], cur[k + 2], cur[k + 3]);
					result[y * pw + i] = col;
				}
				var t = prev; prev = cur; cur = t;
			}
			w = pw; h = ph; pixels = result;
			return true;
		}
	}

	public class RenderTexture : Texture
	{
		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }
		/// <summary>
		/// Stored only, since nothing renders here; in Unity this picks the render target that
		/// ReadPixels reads from.
		/// </summary>
		public static RenderTexture active { get; set; }

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default)
		{
			w = width; h = height; this.depth = depth; this.format = format;
		}
	}
}
