/*
 * Tests step the menu and mission scenes frame by frame to check staged level initialization,
 * screen jumps driven by an interface definition, RepairISSTSM's transitions and listeners, screen
 * registration with InterfaceManager, and timed Notifiers popups. The helpers read the current
 * screen from ScreenManager.currentScreens[0] and drawn text from GUIRecorder's last frame.
 * LoadLobby depends on the Initialize screen giving way to the Lobby within 2.5 s.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Staged loading, the Spaghetti screen machine, RepairISSTSM, the menu's screens and the Notifiers.</summary>
public class ScreenFlowTests
{
	/// <summary>
	/// Looked up on every access, so it always refers to the scene loaded by the running test.
	/// </summary>
	static ScreenManager Manager => Object.FindObjectOfType<ScreenManager>();
	/// <summary>
	/// Null when no screen is current, so asserts compare names rather than throwing on an empty
	/// list.
	/// </summary>
	static string Current => Manager.currentScreens.Count > 0 ? Manager.currentScreens[0].name : null;
	static bool Drawn(string text) => GUIRecorder.lastFrame.Any(c => c.text == text);

	/// <summary>The menu after Initialize's two seconds: the Lobby is current.</summary>
	static InterfaceScreen LoadLobby()
	{
		TestHost.Load("menu");
		PlayerLoop.Run(2.5f);
		Assert.Equal("Lobby", Current);
		return Manager.currentScreens[0];
	}

	[Fact]
	public void LevelInitializationRunsInitializersOnCoroutinesUpToDone()
	{
		TestHost.Load("menu");
		LevelInitialization levelInitialization = Object.FindObjectOfType<LevelInitialization>();
		Localization localization = Object.FindObjectOfType<Localization>();
		Assert.Contains(localization, levelInitialization.initializers);
		Assert.NotNull(Object.FindObjectOfType<Coroutines>());
		// The cap of 200 frames makes a stalled initializer fail the asserts instead of looping
		// forever.
		for (int i = 0; i < 200 && levelInitialization.progress < 1f; i++) PlayerLoop.Step();
		Assert.Equal(1f, levelInitialization.progress);
		Assert.True(localization.finished);
		PlayerLoop.Run(0.5f);
		// Localization reports its own progress on a 0–100 scale, while LevelInitialization uses
		// 0–1.
		Assert.Equal(100f, localization.progress);
	}

	[Fact]
	public void NullEntryCountsOneStepLikeAFinishedOne()
	{
		TestHost.Load("menu");
		GameObject go = new GameObject("Staged");
		// The object stays inactive until the initializer list is set, so the component starts
		// with the test's list.
		go.SetActive(false);
		LevelInitialization staged = go.AddComponent<LevelInitialization>();
		staged.initializers = new List<Initializer> { null, go.AddComponent<Localization>() };
		go.SetActive(true);
		PlayerLoop.Step();
		// With two entries, the null one counts as done at once: one of two steps gives 0.5 after
		// the first frame.
		Assert.Equal(0.5f, staged.progress);
		for (int i = 0; i < 200 && !Localization.loadingFinished; i++) PlayerLoop.Step();
		// Progress reaches 1 only on the frame after Localization reports that loading has
		// finished.
		PlayerLoop.Step();
		Assert.Equal(1f, staged.progress);
	}

	[Fact]
	public void EventJumpsByInterfaceDefinitionAndGreetsTheNextScreen()
	{
		InterfaceScreen lobby = LoadLobby();
		Assert.Equal("Lobby", lobby.panel.name);
		Assert.False(GameObject.Find("ScreenManager").transform.Find("Initialize").gameObject.activeSelf);

		// "play" leads from Lobby to Game: the Lobby is deactivated and dropped from
		// activeScreens, and "quit" brings it back active.
		lobby.SendSwitchEvent("play");
		Assert.Equal("Game", Current);
		Assert.Equal("Game", Manager.currentScreens[0].panel.name);
		Assert.False(lobby.gameObject.activeSelf);
		Assert.DoesNotContain(lobby, InterfaceScreen.activeScreens);

		Manager.currentScreens[0].SendEvent("quit");
		Assert.Equal("Lobby", Current);
		Assert.True(lobby.gameObject.activeSelf);
	}

	[Fact]
	public void UnknownEventIsLoggedAndNothingJumps()
	{
		InterfaceScreen lobby = LoadLobby();
		lobby.SendEvent("nosuch");
		Assert.Contains(Debug.logs, l => l.Contains("nosuch could not be found"));
		Assert.Equal("Lobby", Current);
		Assert.True(lobby.gameObject.activeSelf);
	}

	/// <summary>
	/// Records every fired event name and ignores state updates.
	/// </summary>
	class Listener : ISpaghettiStateManager
	{
		public List<string> events = new List<string>();
		public void UpdateState(List<InterfaceScreen> activeScreens) { }
		public void FireStateEvent(string eventName) { events.Add(eventName); }
	}

	[Fact]
	public void RepairISSTSMFiresTransitionsFallsBackToOffAndRestarts()
	{
		TestHost.Reset();
		GameObject root = new GameObject("Root");
		RepairISSTSM machine = root.AddComponent<RepairISSTSM>();
		// GO jumps to A on START, and A jumps to C on SKIP_OFF. C has no transitions.
		machine.interfaceDefinition = new TextAsset("[GO]\nSTART = A\n[A]\nSKIP_OFF = C\n[C]\n");
		machine.currentScreens = new List<InterfaceScreen>();
		// Two screens share state A, with priorities 1 and 2, to show which one becomes current.
		InterfaceScreen low = MakeScreen(root, "A", 1), high = MakeScreen(root, "A", 2), c = MakeScreen(root, "C", 1);
		PlayerLoop.Step();
		Assert.Equal("GO", machine.CurrentState.name);

		Listener first = new Listener(), second = new Listener();
		machine.Subscribe(first);
		machine.Subscribe(second);
		// START moves GO to A and activates both A screens, but only the priority-2 screen becomes
		// current. Of the two subscribed listeners, only the second records the event.
		machine.SendEvent(low, "START");
		Assert.Equal("A", machine.CurrentState.name);
		Assert.True(low.gameObject.activeSelf && high.gameObject.activeSelf);
		Assert.Equal(new[] { high }, machine.currentScreens);
		Assert.Empty(first.events);
		Assert.Equal(new[] { "START" }, second.events);

		// A defines no SKIP, only SKIP_OFF, and the machine takes that fallback to C. It
		// deactivates the A screen and fires no new event to the listener.
		machine.SendEvent(high, "SKIP");
		Assert.Equal("C", machine.CurrentState.name);
		Assert.False(high.gameObject.activeSelf);
		Assert.Equal(new[] { c }, machine.currentScreens);
		Assert.Equal(new[] { "START" }, second.events);

		// Restart returns to GO and deactivates the C screen.
		machine.Restart();
		Assert.Equal("GO", machine.CurrentState.name);
		Assert.False(c.gameObject.activeSelf);
	}

	static InterfaceScreen MakeScreen(GameObject root, string name, float priority)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = root.transform;
		go.SetActive(false);
		Game.Game screen = go.AddComponent<Game.Game>();
		screen.priority = priority;
		return screen;
	}

	[Fact]
	public void InitializeLobbyRegistererAndMarkersFollowTheScreens()
	{
		TestHost.Load("menu");
		// At 1.5 s Initialize is still current, and by 2.5 s the Lobby has replaced it. The
		// waypoint HUD is off in the Lobby and on in Game.
		PlayerLoop.Run(1.5f);
		Assert.Equal("Initialize", Current);
		PlayerLoop.Run(1f);
		Assert.Equal("Lobby", Current);
		Assert.True(Drawn("Lobby Screen"));
		WaypointMarkerHUD hud = Object.FindObjectOfType<WaypointMarkerHUD>();
		Assert.False(hud.enabled);

		Manager.currentScreens[0].SendEvent("play");
		Game.Game game = Object.FindObjectOfType<Game.Game>();
		ScreenRegisterer registerer = game.GetComponent<ScreenRegisterer>();
		Assert.DoesNotContain(registerer, InterfaceScreen.activeScreens);
		// The registerer itself is never an active screen, but the Game it registered can be found
		// by type, closed and reopened.
		Assert.Same(game, InterfaceManager.Instance.GetScreenByType(typeof(Game.Game)));
		Assert.True(hud.enabled);
		Assert.DoesNotContain(Debug.logs, l => l.Contains("Exception"));

		InterfaceManager.Instance.CloseScreen(game);
		Assert.DoesNotContain(game, InterfaceScreen.activeScreens);
		InterfaceManager.Instance.OpenScreen(typeof(Game.Game));
		Assert.Same(game, InterfaceManager.Instance.CurScreen);

		game.SendEvent("quit");
		Assert.Equal("Lobby", Current);
		Assert.False(hud.enabled);
	}

	[Fact]
	public void MissionScreenRegistererRegistersThePhase9ScreensUnderIt()
	{
		TestHost.Load("mission");
		// GetComponentInChildren with true also finds inactive screens under the registerer.
		ScreenRegisterer registerer = GameObject.Find("PhaseRepairISSRoot/GO").GetComponent<ScreenRegisterer>();
		Assert.DoesNotContain(registerer, InterfaceScreen.activeScreens);
		Assert.Same(registerer.GetComponentInChildren<Phase9>(true), InterfaceManager.Instance.GetScreenByType(typeof(Phase9)));
		Assert.Same(registerer.GetComponentInChildren<Phase9Death>(true), InterfaceManager.Instance.GetScreenByType(typeof(Phase9Death)));
	}

	[Fact]
	public void NotifiersPopupsCloseNoSoonerThanWaitTime()
	{
		TestHost.Load("menu");
		// Waits for localization so that Localization.Get returns loaded text for the comparison.
		for (int i = 0; i < 200 && !Localization.loadingFinished; i++) PlayerLoop.Step();
		Notifiers.OxygenLow();
		Notifiers notifiers = Object.FindObjectOfType<Notifiers>();
		Assert.Equal(Localization.Get("oxygenLow"), notifiers.lastNotification);
		// At 0.5 s the popup is drawn without Close, and by 1.1 s Close can be clicked. Two more
		// frames are needed before the popup disappears.
		PlayerLoop.Run(0.5f);
		Assert.True(Drawn(notifiers.lastNotification));
		Assert.False(Drawn("Close"));
		PlayerLoop.Run(0.6f);
		Assert.True(GUIRecorder.Click("Close"));
		PlayerLoop.Step();
		PlayerLoop.Step();
		Assert.False(Drawn(notifiers.lastNotification));

		// Clicking quit answers the returned result with retry false, while clicking retry runs
		// the first callback.
		Notifiers.RetryResult result = Notifiers.OutOfTime();
		PlayerLoop.Run(1.1f);
		Assert.True(GUIRecorder.Click(Localization.Get("quit")));
		PlayerLoop.Step();
		Assert.True(result.answered);
		Assert.False(result.retry);

		bool retried = false;
		Notifiers.RetryGame("P9RetryMessage", () => retried = true, () => { });
		PlayerLoop.Run(1.1f);
		GUIRecorder.Click(Localization.Get("retry"));
		PlayerLoop.Step();
		Assert.True(retried);
	}
}
