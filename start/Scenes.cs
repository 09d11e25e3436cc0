using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part of a Unity scene: each scene is built in code, with the GameObjects, components, names
/// and settings the scripts look for. Each area adds its objects in its own file (Scenes.Area.cs) by
/// implementing the partial hooks below.
/// </summary>
public static partial class Scenes
{
	/// <summary>Build order of the levels: Application.LoadLevel(int) indexes it.</summary>
	public static readonly string[] Names = { "menu", "mission", "multiplayer" };

	/// <summary>Start commands an area adds: verb -> action on its arguments.</summary>
	public static readonly Dictionary<string, Action<string[]>> Commands = new Dictionary<string, Action<string[]>>();

	public static void Load(string name)
	{
		Application.levelNames = Names;
		Application.levelLoader = Load;
		PlayerLoop.UnloadScene(name);
		switch (name)
		{
			case "menu":
				Menu_ScreenFlow();
				Menu_Localization();
				Menu_Settings();
				Menu_WebBridge();
				Menu_Gui();
				break;
			case "mission":
				Menu_Localization();
				Mission_Astronaut();
				Mission_Mission();
				Mission_Cutscenes();
				Mission_Gui();
				break;
			case "multiplayer":
				Multiplayer_Photon();
				break;
			default:
				throw new ArgumentException("no scene " + name);
		}
		PlayerLoop.SceneLoaded();
	}

	static partial void Menu_ScreenFlow();
	static partial void Menu_Localization();
	static partial void Menu_Settings();
	static partial void Menu_WebBridge();
	static partial void Menu_Gui();
	static partial void Mission_Astronaut();
	static partial void Mission_Mission();
	static partial void Mission_Cutscenes();
	static partial void Mission_Gui();
	static partial void Multiplayer_Photon();
}
