/*
 * Holds one sheet's strings and images for a locale, with a cleanup callback supplied by the
 * loader that frees each image when Clear runs.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using TorviZa;

public class Translator {
	public readonly string sheetName;
	public readonly Locale locale;
	public Dictionary<string,string> dictionary { get; private set; }
	Dictionary<string,Texture2D> images;
	TextureCleanup ClearFunc;

	public delegate void TextureCleanup(Texture2D tex);

	public Translator(string sheetName, Dictionary<string,string> text, Dictionary<string,Texture2D> images, Locale locale, TextureCleanup clean) {
		this.sheetName = sheetName;
		this.dictionary = text;
		this.images = images;
		this.locale = locale;
		// Debug painting runs on every image before ClearFunc is stored, and it does nothing
		// outside debug builds or without overrideDebugImages.
		foreach(var img in images) {
			ModifyForDebugPurposes(img.Value);
		}
		this.ClearFunc = clean;
	}

	public static bool overrideDebugImages = false;

	void ModifyForDebugPurposes(Texture2D t) {
		if(Debug.isDebugBuild == false) return;
		if(overrideDebugImages == false) return;
		try {
			if(t != null) {
				int offset = 0;
				// Paints cyan and magenta on alternate pixel pairs so localized images are easy to
				// spot. Exceptions, such as from a texture that can't be read, are swallowed.
				for(int i = offset; i < t.width-offset; i+=2) {
					for(int j = offset; j < t.height-offset; j+=2) {
						t.SetPixel(i, j, Color.cyan);
						t.SetPixel(i+1, j+1, Color.magenta);
					}
				}
				t.Apply();
			}
		} catch {}
	}

	/// <summary>
	/// Frees and forgets the images; the string dictionary stays as it is.
	/// </summary>
	public void Clear() {
		foreach(KeyValuePair<string,Texture2D> entry in images)
			if(entry.Value != null)
				ClearFunc(entry.Value);
		images.Clear();
	}
	
	public void DebugContent() {
		if(Debug.isDebugBuild == false) return;
		StringBuilder sb = new StringBuilder();
		sb.Append("Sheet: "+sheetName).Append(" Locale: "+locale+"");
		sb.Append("\n");
		sb.Append("===Strings===\n");
		foreach(var pair in dictionary) {
			sb.Append(""+pair.Key).Append(":\t\"").Append(pair.Value+"\"\n");
		}
		sb.Append("===Images===\n");
		foreach(var pair in images) {
			// Logging also repaints the images when debug painting is on.
			ModifyForDebugPurposes(pair.Value);
			sb.Append(""+pair.Key).Append(":\t\"").Append(pair.Value+"\"\n");
		}
		Debug.Log(sb.ToString());
	}
}
