// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Simulated time, advanced by PlayerLoop.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
		public static float fixedTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		public static float timeScale { get; set; } = 1f;
		/// <summary>
		/// Changes only when engine code sets it; Unity's reads the real clock.
		/// </summary>
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static int frameCount { get; internal set; }

		internal static void EngineReset()
		{
			time = deltaTime = unscaledTime = unscaledDeltaTime = smoothDeltaTime = fixedTime = 0f;
			realtimeSinceStartup = timeSinceLevelLoad = 0f;
			fixedDeltaTime = 0.02f;
			maximumDeltaTime = 0.3333333f;
			timeScale = 1f;
			frameCount = 0;
		}
	}
}
