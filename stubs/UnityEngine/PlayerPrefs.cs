// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// PlayerPrefs kept in a file: $GAME_PREFS, else playerprefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedFrom;

		/// <summary>The file the preferences are kept in.</summary>
		public static string path
		{
			get { return Environment.GetEnvironmentVariable("GAME_PREFS") ?? Path.GetFullPath("playerprefs.txt"); }
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null && loadedFrom == path) return values;
				loadedFrom = path;
				values = new Dictionary<string, object>();
				if (!File.Exists(loadedFrom)) return values;
				foreach (string line in File.ReadAllLines(loadedFrom))
				{
					string[] f = line.Split('\t');
					if (f.Length != 3) continue;
					string key = Encoding.UTF8.GetString(Convert.FromBase64String(f[1]));
					switch (f[0])
					{
						case "i": values[key] = int.Parse(f[2], CultureInfo.InvariantCulture); break;
						case "f": values[key] = float.Parse(f[2], CultureInfo.InvariantCulture); break;
						default: values[key] = Encoding.UTF8.GetString(Convert.FromBase64String(f[2])); break;
					}
				}
				return values;
			}
		}

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in Values)
			{
				string key = Convert.ToBase64String(Encoding.UTF8.GetBytes(pair.Key));
				if (pair.Value is int i) lines.Add("i\t" + key + "\t" + i.ToString(CultureInfo.InvariantCulture));
				else if (pair.Value is float fl) lines.Add("f\t" + key + "\t" + fl.ToString("R", CultureInfo.InvariantCulture));
				else lines.Add("s\t" + key + "\t" + Convert.ToBase64String(Encoding.UTF8.GetBytes((string)pair.Value)));
			}
			File.WriteAllLines(loadedFrom, lines);
		}

		/// <summary>
		/// Each set writes the whole file at once through Save, whereas Unity keeps changes in
		/// memory until Save is called or the application quits.
		/// </summary>
		static void Set(string key, object value) { Values[key] = value; Save(); }
		static T Get<T>(string key, T defaultValue) { return Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { Values.Clear(); Save(); }
	}
}
