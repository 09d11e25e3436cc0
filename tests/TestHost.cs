using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the scenes of the start in a test: the engine stand-in is global, so tests run one at a time.</summary>
public static class TestHost
{
	static TestHost()
	{
		Environment.SetEnvironmentVariable("GAME_PREFS", Path.Combine(Path.GetTempPath(), "game-tests-prefs-" + Environment.ProcessId + ".txt"));
	}

	/// <summary>Resets the engine and builds the named scene as the start does (one frame is run).</summary>
	public static void Load(string scene)
	{
		Reset();
		Scenes.Load(scene);
		PlayerLoop.Step();
	}

	/// <summary>Resets the engine and the prefs file, with no scene.</summary>
	public static void Reset()
	{
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		Application.levelNames = Scenes.Names;
		Application.levelLoader = Scenes.Load;
		Application.isEditor = false;
	}
}
