// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Resources: prefabs and assets the host registers by path, text assets from Resources/ beside the program;
// TextAsset and ScriptableObject.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset() : this("") { }
		public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
		public TextAsset(byte[] bytes) { data = bytes; }
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public override string ToString() { return text; }
	}

	public class ScriptableObject : Object
	{
		internal static readonly List<ScriptableObject> EngineAll = new List<ScriptableObject>();

		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			so.name = "";
			EngineAll.Add(so);
			so.EngineMessage("Awake");
			so.EngineMessage("OnEnable");
			return so;
		}
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

		internal void EngineMessage(string name)
		{
			for (Type t = GetType(); t != null && t != typeof(ScriptableObject); t = t.BaseType)
			{
				var m = t.GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null) { m.Invoke(this, null); return; }
			}
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
		static readonly string[] textExtensions = { ".txt", ".json", ".bytes", ".xml", ".csv", ".html", ".htm", ".yaml" };

		/// <summary>Host: a prefab or asset that Resources.Load finds under path.</summary>
		public static void Register(string path, Object asset) { registered[Normalize(path)] = asset; }
		internal static void EngineReset() { registered.Clear(); }

		/// <summary>The Resources folder beside the program.</summary>
		public static string folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		static string Normalize(string path) { return path.Replace('\\', '/').Trim('/'); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			path = Normalize(path);
			if (registered.TryGetValue(path, out Object asset) && asset && systemTypeInstance.IsInstanceOfType(asset)) return asset;
			if (registered.TryGetValue(path, out asset) && asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance))
				return go.GetComponent(systemTypeInstance);
			if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
			{
				foreach (string ext in textExtensions)
				{
					string file = Path.Combine(folder, path + ext);
					if (File.Exists(file)) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
				}
			}
			// When nothing exists at the path, Unity's Resources.Load gives null. This stub
			// instead returns a new blank 2 by 2 texture for any texture request it cannot meet
			// otherwise.
			if (typeof(Texture).IsAssignableFrom(systemTypeInstance) && systemTypeInstance.IsAssignableFrom(typeof(Texture2D)))
			{
				// Missing art: a blank placeholder texture.
				return new Texture2D(2, 2) { name = Path.GetFileName(path) };
			}
			return null;
		}

		/// <summary>
		/// The body is empty here, so nothing is released, whereas Unity frees the asset's loaded
		/// data from memory.
		/// </summary>
		public static void UnloadAsset(Object assetToUnload) { }
	}
}
