// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Application: level loading through the host's scene builder, the page bridge through the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, WebGLPlayer = 17 }
	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum ThreadPriority { Low, BelowNormal, Normal, High = 4 }

	public static class Application
	{
		/// <summary>Host: builds the named level (Application.LoadLevel calls it at the end of the frame).</summary>
		public static Action<string> levelLoader;
		/// <summary>Host: the build order of the levels, for LoadLevel(int).</summary>
		public static string[] levelNames = new string[0];
		/// <summary>Host: the page's side of ExternalEval / ExternalCall (the script handed to the page).</summary>
		public static Action<string> externalHandler;
		public static bool quitRequested { get; private set; }

		static string pendingLevel;

		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		static LogCallback logCallback;
		public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }
		internal static void EngineLog(string text, LogType type) { logCallback?.Invoke(text, "", type); }

		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; } = "";
		public static int levelCount { get { return levelNames.Length; } }
		public static bool isLoadingLevel { get { return pendingLevel != null; } }

		public static void LoadLevel(int index) { pendingLevel = levelNames[index]; }
		public static void LoadLevel(string name) { pendingLevel = name; }
		public static AsyncOperation LoadLevelAsync(int index) { LoadLevel(index); return new AsyncOperation(); }
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation(); }

		internal static void EngineLevelLoaded(string name)
		{
			loadedLevelName = name;
			loadedLevel = Array.IndexOf(levelNames, name);
		}

		internal static void EngineEndFrame()
		{
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			if (levelLoader == null) Debug.LogError("Level '" + level + "' couldn't be loaded: no host loader");
			else levelLoader(level);
		}

		public static void Quit() { quitRequested = true; }
		public static void CancelQuit() { quitRequested = false; }

		public static void ExternalEval(string script)
		{
			if (externalHandler != null) externalHandler(script);
		}
		public static void ExternalCall(string functionName, params object[] args)
		{
			var parts = new List<string>();
			foreach (object a in args) parts.Add(a is string s ? "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"" : Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture));
			ExternalEval(functionName + "(" + string.Join(",", parts) + ");");
		}
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static bool isWebPlayer { get; set; }
		public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		/// <summary>The machine's language: the first word of the current culture's English name ("German (Germany)").</summary>
		public static SystemLanguage systemLanguage { get { return Enum.TryParse(System.Globalization.CultureInfo.CurrentCulture.EnglishName.Split(' ')[0], out SystemLanguage language) ? language : SystemLanguage.Unknown; } }
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
		public static string persistentDataPath { get { return System.IO.Path.Combine(dataPath, "persistent"); } }
		public static string temporaryCachePath { get { return System.IO.Path.GetTempPath(); } }
		public static string streamingAssetsPath { get { return System.IO.Path.Combine(dataPath, "StreamingAssets"); } }
		public static string absoluteURL { get; set; } = "";
		public static string srcValue { get; set; } = "";
		public static string unityVersion { get { return "4.7.2f1"; } }
		public static string version { get { return "1.0"; } }
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		public static bool isFocused { get { return true; } }
		public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
	}
}
