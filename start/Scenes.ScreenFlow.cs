using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Screen flow in the menu scene: the staged loading (LevelInitialization; the other areas add their
/// Initializers to its list), the ScreenManager with the menu's interface definition and its screens
/// (Initialize, Lobby, Game with its ScreenRegisterer), the markers that follow the screens, the
/// InterfaceManager and the Notifiers. Commands: event NAME (to the current screen), notify WHAT.
/// </summary>
public static partial class Scenes
{
	static partial void Menu_ScreenFlow()
	{
		LevelInitialization levelInitialization = new GameObject("LevelInitialization").AddComponent<LevelInitialization>();
		levelInitialization.initializers = new List<Initializer>();

		GameObject screens = new GameObject("ScreenManager");
		ScreenManager manager = screens.AddComponent<ScreenManager>();
		manager.interfaceDefinition = Resources.Load("interface/menu") as TextAsset;
		manager.currentScreens = new List<InterfaceScreen>();
		MissionScreen<Initialize>(screens, "Initialize");
		MissionScreen<Lobby>(screens, "Lobby");
		Game.Game game = MissionScreen<Game.Game>(screens, "Game");
		game.gameObject.AddComponent<ScreenRegisterer>();

		// The marker HUD is on while the game screen is: the TargetMarker sends it Enable / Disable.
		GameObject markers = new GameObject("Markers");
		WaypointMarkerHUD hud = markers.AddComponent<WaypointMarkerHUD>();
		MissionSetField(hud, "screens", new List<InterfaceScreen> { game });
		markers.AddComponent<TargetMarker>().screens = new List<InterfaceScreen> { game };

		new GameObject("InterfaceManager").AddComponent<InterfaceManager>();
		Notifiers notifiers = new GameObject("Notifiers").AddComponent<Notifiers>();
		notifiers.waitTime = 1f;

		// event NAME: the current screen sends the event (ScreenManager moves by the interface definition).
		Commands["event"] = args =>
		{
			ScreenManager screenManager = Object.FindObjectOfType<ScreenManager>();
			if (screenManager.currentScreens.Count == 0)
				Debug.Log("no current screen");
			else
				screenManager.currentScreens[0].SendEvent(args[0]);
		};
		// notify low | danger | timeout | retry | KEY: the Notifiers popups.
		Commands["notify"] = args =>
		{
			switch (args[0])
			{
				case "low": Notifiers.OxygenLow(); break;
				case "danger": Notifiers.OxygenDanger(); break;
				case "timeout": Notifiers.OutOfTime(); break;
				case "retry": Notifiers.RetryGame("retryMessage", () => Debug.Log("retry chosen"), () => Debug.Log("quit chosen")); break;
				default: Notifiers.ShowHelmetMessageMedium(args[0], true); break;
			}
		};
	}
}
