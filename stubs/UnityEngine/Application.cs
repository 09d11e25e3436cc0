// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Application: level loading through the host's scene builder, the page bridge through the host.
using System;

namespace UnityEngine
{
	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }

	public static class Application
	{
		/// <summary>Host: builds the named level (Application.LoadLevel calls it at the end of the frame).</summary>
		public static Action<string> levelLoader;
		/// <summary>Host: the build order of the levels, for LoadLevel(int).</summary>
		public static string[] levelNames = new string[0];
		/// <summary>Host: the page's side of ExternalEval (the script handed to the page).</summary>
		public static Action<string> externalHandler;
		public static bool quitRequested { get; private set; }

		static string pendingLevel;

		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; } = "";

		public static void LoadLevel(int index) { pendingLevel = levelNames[index]; }
		public static void LoadLevel(string name) { pendingLevel = name; }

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

		/// <summary>False: the stand-in plays the game as a build; a test may set it to run the editor's paths.</summary>
		public static bool isEditor { get; set; }
		public static bool isPlaying { get { return true; } }
		/// <summary>The machine's language: the first word of the current culture's English name ("German (Germany)").</summary>
		public static SystemLanguage systemLanguage { get { return Enum.TryParse(System.Globalization.CultureInfo.CurrentCulture.EnglishName.Split(' ')[0], out SystemLanguage language) ? language : SystemLanguage.Unknown; } }
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
	}
}
