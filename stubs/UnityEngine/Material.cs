// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Material and Shader: keep their properties, render nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();

		public Shader() { }
		Shader(string name) { this.name = name; }

		/// <summary>
		/// Unity returns null when no shader has the given name. Here any non-null name gives a
		/// shader: it is created on first use and cached, so later calls with the same name return
		/// the same instance.
		/// </summary>
		public static Shader Find(string name)
		{
			if (name == null) return null;
			Shader s;
			if (!found.TryGetValue(name, out s) || s == null) found[name] = s = new Shader(name);
			return s;
		}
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

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
		public Color GetColor(string propertyName) { Color c; return colors.TryGetValue(propertyName, out c) ? c : new Color(1, 1, 1, 1); }
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { Texture t; return textures.TryGetValue(propertyName, out t) ? t : null; }

		/// <summary>
		/// Unity's SetPass activates the pass for rendering and can return false, meaning nothing
		/// should be drawn. Here nothing is activated and the result is always true.
		/// </summary>
		public bool SetPass(int pass) => true;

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
