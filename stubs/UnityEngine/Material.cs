// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Material and Shader: keep their properties, render nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
		static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
		public int maximumLOD { get; set; }
		public static int globalMaximumLOD { get; set; }
		public bool isSupported => true;
		public int renderQueue { get; set; } = 2000;

		public Shader() { }
		Shader(string name) { this.name = name; }

		public static Shader Find(string name)
		{
			if (name == null) return null;
			Shader s;
			if (!found.TryGetValue(name, out s) || s == null) found[name] = s = new Shader(name);
			return s;
		}
		public static int PropertyToID(string name)
		{
			int id;
			if (!ids.TryGetValue(name, out id)) ids[name] = id = ids.Count + 1;
			return id;
		}
		internal static string NameOfID(int id)
		{
			foreach (var kv in ids) if (kv.Value == id) return kv.Key;
			return "#" + id;
		}
		public static void EnableKeyword(string keyword) { }
		public static void DisableKeyword(string keyword) { }
		public static void SetGlobalColor(string name, Color color) { }
		public static void SetGlobalFloat(string name, float value) { }
		public static void SetGlobalTexture(string name, Texture tex) { }
		public static void SetGlobalVector(string name, Vector4 vec) { }
		public static void SetGlobalMatrix(string name, Matrix4x4 mat) { }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		readonly Dictionary<string, Matrix4x4> matrices = new Dictionary<string, Matrix4x4>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		readonly HashSet<string> keywords = new HashSet<string>();
		int queue = -1;

		public Shader shader { get; set; }
		public int passCount => 1;
		public string[] shaderKeywords { get { var r = new string[keywords.Count]; keywords.CopyTo(r); return r; } set { keywords.Clear(); if (value != null) foreach (var k in value) keywords.Add(k); } }
		public int renderQueue { get => queue >= 0 ? queue : (shader != null ? shader.renderQueue : 2000); set => queue = value; }

		public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
		public Material(Material source)
		{
			if (source == null) return;
			shader = source.shader; name = source.name; queue = source.queue;
			CopyPropertiesFromMaterial(source);
		}
		// Unity 4: a material from shader source text; the shader keeps the source's name line if any.
		public Material(string contents)
		{
			string n = contents ?? "";
			int q = n.IndexOf('"');
			int q2 = q >= 0 ? n.IndexOf('"', q + 1) : -1;
			shader = Shader.Find(q2 > q ? n.Substring(q + 1, q2 - q - 1) : "Custom");
			name = shader.name;
		}

		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
		public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
		public void SetColor(int nameID, Color color) { SetColor(Shader.NameOfID(nameID), color); }
		public Color GetColor(string propertyName) { Color c; return colors.TryGetValue(propertyName, out c) ? c : new Color(1, 1, 1, 1); }
		public Color GetColor(int nameID) => GetColor(Shader.NameOfID(nameID));
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public void SetFloat(int nameID, float value) { SetFloat(Shader.NameOfID(nameID), value); }
		public float GetFloat(string propertyName) { float f; return floats.TryGetValue(propertyName, out f) ? f : 0f; }
		public float GetFloat(int nameID) => GetFloat(Shader.NameOfID(nameID));
		public void SetInt(string propertyName, int value) { SetFloat(propertyName, value); }
		public int GetInt(string propertyName) => (int)GetFloat(propertyName);
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public void SetTexture(int nameID, Texture texture) { SetTexture(Shader.NameOfID(nameID), texture); }
		public Texture GetTexture(string propertyName) { Texture t; return textures.TryGetValue(propertyName, out t) ? t : null; }
		public Texture GetTexture(int nameID) => GetTexture(Shader.NameOfID(nameID));
		public void SetVector(string propertyName, Vector4 vector) { vectors[propertyName] = vector; }
		public void SetVector(int nameID, Vector4 vector) { SetVector(Shader.NameOfID(nameID), vector); }
		public Vector4 GetVector(string propertyName) { Vector4 v; return vectors.TryGetValue(propertyName, out v) ? v : Vector4.zero; }
		public Vector4 GetVector(int nameID) => GetVector(Shader.NameOfID(nameID));
		public void SetMatrix(string propertyName, Matrix4x4 matrix) { matrices[propertyName] = matrix; }
		public Matrix4x4 GetMatrix(string propertyName) { Matrix4x4 m; return matrices.TryGetValue(propertyName, out m) ? m : Matrix4x4.identity; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
		public Vector2 GetTextureScale(string propertyName) { Vector2 v; return scales.TryGetValue(propertyName, out v) ? v : Vector2.one; }

		// The shader's property list is not known here: a property counts once set, and the common built-in ones always do.
		public bool HasProperty(string propertyName)
			=> colors.ContainsKey(propertyName) || floats.ContainsKey(propertyName) || textures.ContainsKey(propertyName)
			|| vectors.ContainsKey(propertyName) || matrices.ContainsKey(propertyName) || propertyName == "_Color" || propertyName == "_MainTex";
		public bool HasProperty(int nameID) => HasProperty(Shader.NameOfID(nameID));

		public bool SetPass(int pass) => true;
		public void EnableKeyword(string keyword) { keywords.Add(keyword); }
		public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
		public bool IsKeywordEnabled(string keyword) => keywords.Contains(keyword);
		public void Lerp(Material start, Material end, float t)
		{
			foreach (var kv in start.colors) if (end.colors.ContainsKey(kv.Key)) colors[kv.Key] = Color.Lerp(kv.Value, end.colors[kv.Key], t);
			foreach (var kv in start.floats) if (end.floats.ContainsKey(kv.Key)) floats[kv.Key] = kv.Value + (end.floats[kv.Key] - kv.Value) * t;
		}

		public void CopyPropertiesFromMaterial(Material mat)
		{
			if (mat == null) return;
			foreach (var kv in mat.colors) colors[kv.Key] = kv.Value;
			foreach (var kv in mat.floats) floats[kv.Key] = kv.Value;
			foreach (var kv in mat.textures) textures[kv.Key] = kv.Value;
			foreach (var kv in mat.vectors) vectors[kv.Key] = kv.Value;
			foreach (var kv in mat.matrices) matrices[kv.Key] = kv.Value;
			foreach (var kv in mat.offsets) offsets[kv.Key] = kv.Value;
			foreach (var kv in mat.scales) scales[kv.Key] = kv.Value;
			foreach (var k in mat.keywords) keywords.Add(k);
		}
	}
}
