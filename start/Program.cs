/*
 * Runs the game from a console: Main loads the scene named by the first argument, advances one
 * frame, then reads commands line by line until quit, end of input or an application quit request.
 * Each command changes input or scene state and usually advances one frame through PlayerLoop.
 * After every line the recorded GUI is printed again only if its text changed, and always after
 * show.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: builds the scene named on the command line, runs the engine stand-in's player loop and reads
/// typed commands on standard input, printing what the GUI draws (when it changes) and what Debug logs.
/// </summary>
public static class Program
{
	const string Help = @"commands:
  click TEXT          click the GUI control whose text is TEXT (on the next frame)
  key KEY [down|up]   hold (down) or release (up) a key (UnityEngine.KeyCode name)
  tap KEY             press a key for one frame
  axis NAME VALUE     set an input axis (Horizontal, Vertical, Mouse X, ...)
  button NAME [down|up] hold or release a virtual button
  touch X Y [PHASE]   one touch at screen point X,Y (Began, Moved, Stationary, Ended)
  notouch             lift all touches
  wait SECONDS        run the player loop for simulated seconds
  frames N            run N frames
  show                print the GUI drawn in the last frame, the sounds playing and the 3D texts
  load SCENE          load a scene (menu, mission, multiplayer)
  help                this text
  quit                leave";

	public static int Main(string[] args)
	{
		string scene = args.Length > 0 ? args[0] : "menu";
		// Every Debug message goes to standard output, plain logs tagged [log] and the others by
		// their lowercased LogType, such as [error].
		Debug.onLog += (type, text) => Console.WriteLine((type == LogType.Log ? "[log] " : "[" + type.ToString().ToLowerInvariant() + "] ") + text);
		// A scene load failing with ArgumentException ends the program with exit code 2 before any
		// command is read.
		try { Scenes.Load(scene); }
		catch (ArgumentException e) { Console.Error.WriteLine(e.Message); return 2; }
		Console.WriteLine("scene " + scene + " started; 'help' lists the commands");
		// One frame runs so the first screen has been drawn before it is printed.
		Run(1);
		string lastGui = PrintGui(null);
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			// Blank lines and lines starting with # are skipped, so command scripts can carry
			// comments.
			if (line.Length == 0 || line.StartsWith("#")) continue;
			try
			{
				// Execute returns false only for quit or exit; an exception from a command is
				// printed and the loop goes on.
				if (!Execute(line)) break;
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
			lastGui = PrintGui(lastGui, line == "show");
		}
		// Stored preferences are written once, when the loop ends normally.
		PlayerPrefs.Save();
		return 0;
	}

	static void Run(int frames) { PlayerLoop.RunFrames(frames); }

	static string PrintGui(string last, bool always = false)
	{
		string now = GUIRecorder.Describe();
		// Prints only when the description differs from the previous one, and returns it as the
		// new baseline.
		if (always || now != last) Console.WriteLine("--- screen ---\n" + now + "--------------");
		return now;
	}

	/// <summary>The audio sources that play (on active objects), as the engine stand-in holds them.</summary>
	static void PrintSounds()
	{
		foreach (AudioSource source in UnityEngine.Object.FindObjectsOfType<AudioSource>())
			if (source.isPlaying)
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "sound {0} (#{4}): {1} volume {2:0.##} pitch {3:0.##}", source.name, source.clip != null ? source.clip.name : "(no clip)", source.volume, source.pitch, source.gameObject.GetInstanceID()));
	}

	/// <summary>The text of the TextMeshes on active objects (the 3D HUD).</summary>
	static void PrintTexts()
	{
		foreach (TextMesh mesh in UnityEngine.Object.FindObjectsOfType<TextMesh>())
			Console.WriteLine("text " + mesh.name + ": " + mesh.text);
	}

	static float ParseFloat(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static bool Execute(string line)
	{
		// Words split on spaces with empties dropped; the verb matches case-insensitively, while
		// rest keeps the text after it with inner spacing, which click needs for labels containing
		// spaces. A command missing its arguments throws on indexing and Main prints the error.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words[0].ToLowerInvariant();
		string rest = line.Substring(words[0].Length).Trim();
		string[] args = words.Skip(1).ToArray();
		switch (verb)
		{
			case "quit": case "exit": return false;
			case "help": Console.WriteLine(Help + (Scenes.Commands.Count > 0 ? "\nscene commands: " + string.Join(", ", Scenes.Commands.Keys) : "")); return true;
			case "click":
				if (!GUIRecorder.Click(rest)) Console.WriteLine("no control \"" + rest + "\" on screen");
				Run(1);
				return true;
			case "key":
				// Any second word other than "up" holds the key, so "key Space" and "key Space
				// down" both press it.
				Input.SetKey(Key(args[0]), args.Length < 2 || args[1] != "up");
				Run(1);
				return true;
			case "tap":
				Input.SetKey(Key(args[0]), true);
				Run(1);
				// The key is held for exactly one frame, then released, and one more frame runs so
				// the release is seen.
				Input.SetKey(Key(args[0]), false);
				Run(1);
				return true;
			case "axis":
				// All but the last argument form the axis name, so "axis Mouse X 0.5" sets "Mouse
				// X" to 0.5.
				Input.SetAxis(string.Join(" ", args.Take(args.Length - 1)), ParseFloat(args[args.Length - 1]));
				Run(1);
				return true;
			case "button":
				Input.SetButton(args[0], args.Length < 2 || args[1] != "up");
				Run(1);
				return true;
			case "touch":
				// Phase names match case-insensitively and default to Began; the touch always uses
				// finger 0 with a tap count of 1.
				var touch = new Touch { fingerId = 0, position = new Vector2(ParseFloat(args[0]), ParseFloat(args[1])), phase = args.Length > 2 ? (TouchPhase)Enum.Parse(typeof(TouchPhase), args[2], true) : TouchPhase.Began, tapCount = 1 };
				Input.SetTouches(touch);
				Run(1);
				return true;
			case "notouch": Input.SetTouches(); Run(1); return true;
			// Advances by simulated seconds rather than frames, with no extra frame afterwards.
			case "wait": PlayerLoop.Run(ParseFloat(args[0])); return true;
			case "frames": Run(int.Parse(args[0])); return true;
			case "show": PrintSounds(); PrintTexts(); return true;
			case "load": Scenes.Load(args[0]); Run(1); return true;
		}
		// Verbs that are not built in fall to commands the loaded scene registered, such as pose
		// or view in the mission scene; built-in names take precedence. Each runs, then one frame
		// advances, and sound also lists the playing sources.
		if (Scenes.Commands.TryGetValue(verb, out Action<string[]> command))
		{
			command(args);
			Run(1);
			if (verb == "sound") PrintSounds();
			return true;
		}
		Console.WriteLine("unknown command '" + verb + "'; 'help' lists the commands");
		return true;
	}

	/// <summary>
	/// Key names match KeyCode members case-insensitively; an unknown name throws and Main reports
	/// it.
	/// </summary>
	static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }
}
