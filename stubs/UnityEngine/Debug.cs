// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Debug: every log goes to Debug.logs and to the onLog event (the host prints them).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		/// <summary>Every line logged since the last PlayerLoop.Reset().</summary>
		public static readonly List<string> logs = new List<string>();
		public static event Action<LogType, string> onLog;

		public static bool isDebugBuild { get { return true; } }

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			logs.Add(text);
			onLog?.Invoke(type, text);
		}

		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
		public static void LogException(Exception exception, Object context) { Write(LogType.Exception, exception); }

		public static void Break() { }
	}
}
