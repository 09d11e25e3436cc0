/*
 * Tests of the ISS repair mission scene, driven frame by frame through PlayerLoop. Stages are
 * entered by name with Scenes.MissionEvent, stage configs are created with Scenes.MissionConfig,
 * and players are teleported to named points from Scenes.MissionPlace. Results are read back from
 * the screens in InterfaceScreen.activeScreens, from the GUI calls recorded for the last frame,
 * and from Debug.logs. The tests cover oxygen drain and refill, stage spawning and death, HUD
 * priority, the Phase9 heat shield and debris level of detail, the station refill and repair, the
 * debris timer and the final result screens.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The ISS repair mission in the mission scene.</summary>
public class MissionTests
{
	/// <summary>
	/// These look objects up by name on every access, so they follow reloaded scenes and give null
	/// once the object is gone.
	/// </summary>
	static GameObject Root { get { return GameObject.Find("PhaseRepairISSRoot"); } }
	static GameObject Player { get { return GameObject.Find("Player"); } }
	static Oxygen OxygenOf { get { return Player.GetComponent<Oxygen>(); } }
	/// <summary>
	/// Only an exact type match counts; a subclass of T does not.
	/// </summary>
	static bool Active<T>() where T : InterfaceScreen { return InterfaceScreen.activeScreens.Any(s => s.GetType() == typeof(T)); }
	/// <summary>
	/// Only the last recorded frame is searched, so callers step the loop before checking.
	/// </summary>
	static bool Drawn(string text) { return GUIRecorder.lastFrame.Any(c => c.text == text); }

	/// <summary>The mission scene, once the character has appeared (a frame after the start).</summary>
	static void LoadMission()
	{
		TestHost.Load("mission");
		PlayerLoop.Run(0.1f);
	}

	static void MoveTo(Vector3 position)
	{
		// Velocity is zeroed so leftover motion does not carry the player past the point. The 0.1
		// s run then lets the scene react to the new position.
		Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
		Player.transform.position = position;
		PlayerLoop.Run(0.1f);
	}

	[Fact]
	public void CharacterPresentSetsOxygenAndRestartsTheMission()
	{
		LoadMission();
		// The range allows a small drop below 20 during the first 0.1 s.
		Assert.InRange(OxygenOf.GetOxygen(), 19.5f, 20f);
		Assert.Equal("GO", Root.GetComponent<RepairISSTSM>().CurrentState.name);
		Assert.Contains(Debug.logs, l => l.Contains("SceneManager Init while Restart"));

		// With true, the object named ModelDisabled ends up active and ModelEnabled inactive.
		Root.GetComponent<InitializeRepairISSMission>().SetModelVisibility(true);
		Assert.True(Root.transform.Find("ModelDisabled").gameObject.activeSelf);
		Assert.False(Root.transform.Find("ModelEnabled").gameObject.activeSelf);
	}

	[Fact]
	public void OxygenDrainsToLowAndRefillsByFlow_HudsShowIt()
	{
		LoadMission();
		Oxygen oxygen = OxygenOf;
		int low = 0, danger = 0, flowDone = 0;
		oxygen.lowOxygen.onStart += () => low++;
		oxygen.dangerOxygen.onStart += () => danger++;
		PlayerLoop.Run(30f);
		// From about 20, a value between 12.5 and 14 after 30 s means a drain of roughly 0.2 to
		// 0.25 per second. By then the low event has fired once and the danger event not at all.
		Assert.InRange(oxygen.GetOxygen(), 12.5f, 14f);
		Assert.Equal(1, low);
		Assert.Equal(0, danger);
		Assert.True(Drawn(Localization.Get("oxygenLow")));
		Assert.True(Drawn(Mathf.RoundToInt(oxygen.GetOxygen()) + "%"));
		// The HUD shows the rounded value with a percent sign, while the OxygenPercentage text
		// mesh shows the raw float's ToString.
		Assert.Equal(oxygen.GetOxygen().ToString(), GameObject.Find("OxygenPercentage").GetComponent<TextMesh>().text);

		// The flow is keyed by its requester and targets maxOxygen. Within 5 s oxygen sits at
		// exactly 100 and the callback has run once. After ReleaseFlow with the same key, the
		// drain resumes.
		oxygen.RequestFlow(this, () => flowDone++, oxygen.maxOxygen);
		PlayerLoop.Run(5f);
		Assert.Equal(100f, oxygen.GetOxygen());
		Assert.Equal(1, flowDone);
		Assert.True(Drawn(Localization.Get("oxygen")));
		oxygen.ReleaseFlow(this);
		PlayerLoop.Run(1f);
		Assert.True(oxygen.GetOxygen() < 100f);
	}

	[Fact]
	public void OxygenRunningOut_DepletedOnceAndDeathGui()
	{
		LoadMission();
		Scenes.MissionConfig("5");
		Scenes.MissionEvent("PHASE5");
		PlayerLoop.Run(0.1f);
		Oxygen oxygen = OxygenOf;
		// Small starting values let oxygen reach 0 within the 4 s run.
		oxygen.Init(1f, 2f);
		int depleted = 0;
		oxygen.onOxygenDepleted += () => depleted++;
		PlayerLoop.Run(4f);
		Assert.Equal(1, depleted);
		Assert.Equal(0f, oxygen.GetOxygen());
		Assert.NotNull(GameObject.Find("Phase_Death_GUI(Clone)"));
		Assert.Equal("Phase5_dead_character/Astronaut_Death(Clone)", GameObject.Find("Phase5_game_camera_target").transform.GetChild(0).name);
		// Death closes the Phase5 screen but leaves the state machine in GO.
		Assert.False(Active<Phase5>());
		Assert.Equal("GO", Root.GetComponent<RepairISSTSM>().CurrentState.name);
	}

	[Fact]
	public void InTheEditorAStageOpenedBeforeTheCharacterSpawnsIt()
	{
		// Four runs: each stage, with and without the mission initializer.
		foreach (string stage in new[] { "PHASE3", "PHASE5" })
			foreach (bool missionRestarts in new[] { true, false })
			{
				TestHost.Load("mission");
				// The editor flag is set after the load and before the event, so opening the stage
				// is what spawns the missing character.
				Application.isEditor = true;
				if (!missionRestarts)
					Object.DestroyImmediate(Root.GetComponent<InitializeRepairISSMission>());
				Assert.Null(Player.GetComponent<CharacterStateManager>().currentCharacter);
				Scenes.MissionEvent(stage);
				// The character is assigned as soon as MissionEvent returns, with no step in
				// between.
				Assert.Same(Player, Player.GetComponent<CharacterStateManager>().currentCharacter);
				// The character's arrival restarts the mission, which closes the stage; else the stage is set up.
				Assert.Equal(missionRestarts ? "GO" : stage, Root.GetComponent<RepairISSTSM>().CurrentState.name.ToUpper());
				Assert.Equal(!missionRestarts, Active<Phase3>() || Active<Phase5>());
				if (stage == "PHASE3")
					Assert.Equal(missionRestarts, Player.transform.Find("Astronaut_P3").GetComponent<AstronautInputController>().tomsBrakeButton);
				if (!missionRestarts)
					Assert.True(Vector3.Distance(Player.transform.position, Scenes.MissionPlace("spawn")) < 0.1f);
				PlayerLoop.Run(0.1f);
			}
	}

	[Fact]
	public void Phase3SpawnsAtTheSpawnPointAndItsTargetOpensTheNextGui()
	{
		LoadMission();
		// The player is moved away first, so that being back at the spawn point shows the stage
		// placed it there.
		Player.transform.position = new Vector3(5, 5, 5);
		Scenes.MissionEvent("PHASE3");
		PlayerLoop.Run(0.1f);
		Assert.True(Active<Phase3>());
		Assert.True(Vector3.Distance(Player.transform.position, Scenes.MissionPlace("spawn")) < 0.1f);

		MoveTo(Scenes.MissionPlace("target"));
		// Reaching the target opens the Phase_3_5 GUI prefab and closes Phase3.
		Assert.NotNull(GameObject.Find("Phase_3_5_GUI(Clone)"));
		Assert.False(Active<Phase3>());
	}

	[Fact]
	public void Phase5TargetWins_OnlyTheActivePhaseDiesOfDepletedOxygen()
	{
		LoadMission();
		Scenes.MissionConfig("3");
		Scenes.MissionConfig("5");
		Scenes.MissionEvent("PHASE5");
		PlayerLoop.Run(0.1f);
		MoveTo(Scenes.MissionPlace("target"));
		Assert.False(Active<Phase5>());
		Assert.NotNull(GameObject.Find("Phase_3_5_GUI(Clone)"));

		Scenes.MissionEvent("PHASE3");
		PlayerLoop.Run(0.1f);
		// Phase3 is now the active stage, so the depletion kills only it. There is one cutscene,
		// and only the Phase3 camera target gets a child.
		OxygenOf.Init(1f, 2f);
		PlayerLoop.Run(3.5f);
		Assert.Single(Object.FindObjectsOfType<Phase_3_5_DeathCutscene>());
		Assert.Equal(1, GameObject.Find("Phase3_game_camera_target").transform.childCount);
		Assert.Equal(0, GameObject.Find("Phase5_game_camera_target").transform.childCount);
		// Time stays stopped during the cutscene and is back to 1 after a further 5 s.
		Assert.Equal(0f, Time.timeScale);
		PlayerLoop.Run(5f);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void StageConfigsSetUpTheirStages()
	{
		LoadMission();
		Phase_3_Config phase3 = Scenes.MissionConfig("3").GetComponent<Phase_3_Config>();
		Assert.Equal("target", phase3.phase3Target.name);
		Assert.Equal("Player1", phase3.character.name);
		Assert.Equal("Phase3Station(Clone)", phase3.character2.transform.parent.name);
		Assert.Equal(phase3.character2.transform.parent.position, phase3.character2.transform.position);
		Assert.False(phase3.character2.transform.parent.GetComponent<Renderer>().enabled);
		Assert.False(GameObject.Find("StarMedium").GetComponent<ParticleSystem>().enableEmission);

		Phase_5_Config phase5 = Scenes.MissionConfig("5").GetComponent<Phase_5_Config>();
		// One step is needed before the Phase5 masses hold their configured values.
		PlayerLoop.Step();
		Assert.Equal(40f, phase5.player1.rigidbody.mass);
		Assert.Equal(20f, phase5.player2.rigidbody.mass);
		Assert.Equal("Player", phase5.target.tag);
		// Both players start at the same spot, joined by a single SpringJoint.
		Assert.Equal(phase5.player1.transform.position, phase5.player2.transform.position);
		Assert.Single(phase5.player1.GetComponents<SpringJoint>());
		phase5.player1.transform.position = phase5.target.transform.position;
		PlayerLoop.Run(0.1f);
		Assert.True(phase5.player1.animation.IsPlaying("Stabilize_BreakOff"));
		AutoMainMenu.instance.startButton.onClick.Invoke();
		PlayerLoop.Step();
		// Unity's overloaded equality reports a destroyed object as equal to null even though the
		// reference is not null. The start button destroys player2 by the next step.
		Assert.True(phase5.player2 == null);
		PlayerLoop.Run(0.1f);
		Assert.DoesNotContain(Debug.logs, l => l.Contains("Exception"));

		GameObject config9 = Scenes.MissionConfig("9");
		Phase_9_Config phase9 = config9.GetComponent<Phase_9_Config>();
		Assert.Equal("Buddy(Clone)", phase9.character2.name);
		Assert.Equal(8, phase9.phase9Target.layer);
		GameObject station = GameObject.Find("Phase9Station(Clone)");
		Assert.NotNull(station);
		Assert.False(phase3.character2.transform.parent.GetComponent<Renderer>().enabled);
		// activeSelf reflects the station's own flag, so deactivating the config must switch the
		// station off directly, not only through a parent.
		config9.SetActive(false);
		Assert.False(station.activeSelf);
		// The oxygen bar renderer is expected to stay enabled after the config is turned off.
		Assert.True(GameObject.Find("OxygenBar").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void MonitorDrawsTheTopRequesterUntilItsPriorityIsFinished()
	{
		LoadMission();
		Phase8FixedMonitor monitor = Root.GetComponent<Phase8FixedMonitor>();
		InterfaceScreen low = Root.transform.Find("Phase3").GetComponent<InterfaceScreen>();
		InterfaceScreen high = Root.transform.Find("Phase5").GetComponent<InterfaceScreen>();
		low.priority = 1;
		high.priority = 2;
		// A higher priority number wins. After high is requested, Phase5 is drawn even though low
		// is requested again afterwards.
		monitor.RequestHUD(low);
		PlayerLoop.Step();
		Assert.True(Drawn("Phase3"));
		monitor.RequestHUD(high);
		monitor.RequestHUD(low);
		PlayerLoop.Step();
		Assert.True(Drawn("Phase5"));

		// Finishing the lower requester changes nothing. Finishing the drawn one removes Phase5
		// from the frame.
		monitor.Finish(low);
		PlayerLoop.Step();
		Assert.True(Drawn("Phase5"));
		monitor.Finish(high);
		PlayerLoop.Step();
		Assert.False(Drawn("Phase5"));

		monitor.UnFinish(high);
		// After UnFinish, this static call brings Phase5 back and also draws "1".
		Phase8FixedMonitor.OnPickupSpecimenContainer();
		PlayerLoop.Step();
		Assert.True(Drawn("Phase5"));
		Assert.True(Drawn("1"));
	}

	/// <summary>A debris part shot at the Phase9 heat shield (or another part of the ship) at speed.</summary>
	static void HitShield(float speed, string target = "HeatShield")
	{
		Transform shield = GameObject.Find(target).transform;
		GameObject part = new GameObject("TestDebris");
		// The part starts 4.5 units along +z from the target and moves toward it without gravity.
		// At any speed used here, for example 60 units/s, it covers that gap well within the 0.6 s
		// run before it is destroyed.
		part.transform.position = shield.position + new Vector3(0, 0, 4.5f);
		part.AddComponent<SphereCollider>().radius = 0.5f;
		Rigidbody body = part.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.velocity = new Vector3(0, 0, -speed);
		part.AddComponent<Phase9DebrisReplacer>();
		PlayerLoop.Run(0.6f);
		Object.Destroy(part);
	}

	[Fact]
	public void ShieldHitsLeadToDeath_RetryOpensPhase9Again()
	{
		LoadMission();
		Scenes.MissionEvent("PHASE9");
		PlayerLoop.Run(0.6f);
		Assert.True(Active<Phase9>());
		Assert.True(Player.GetComponent<AstronautInputController>().enabled);
		// The shield bar starts at 3 health, and each counted hit removes one.
		Assert.Equal(3, Notifiers.ShieldBar.health);

		HitShield(100f);
		Assert.Equal(2, Notifiers.ShieldBar.health);
		HitShield(100f);
		HitShield(100f);
		Assert.Equal(0, Notifiers.ShieldBar.health);
		Assert.True(Active<Phase9Death>());
		// At 0 health the death screen opens and the heat shield object is destroyed.
		Assert.Null(GameObject.Find("HeatShield"));

		// The retry button is not drawn at first. After 2.1 s the death message and retry are
		// drawn and the player has been moved to PromptFlee.
		Assert.False(Drawn(Localization.Get("retry")));
		PlayerLoop.Run(2.1f);
		Assert.True(Vector3.Distance(Player.transform.position, GameObject.Find("PromptFlee").transform.position) < 0.1f);
		Assert.True(Drawn(Localization.Get("P9DeathMessage")));
		Assert.True(GUIRecorder.Click(Localization.Get("retry")));
		PlayerLoop.Run(0.2f);
		Assert.False(Active<Phase9Death>());
		Assert.True(Active<Phase9>());
		// Retry restores the Phase9 screen, the third-person camera, full shield health, input and
		// the spawn position.
		Assert.IsType<Phase9>(InterfaceManager.Instance.CurScreen);
		Assert.Equal("ThirdPersonCamera", InputManager.Instance.cameraControl.CurrentCameraScript.name);
		Assert.Equal(3, Notifiers.ShieldBar.health);
		Assert.True(Player.GetComponent<AstronautInputController>().enabled);
		Assert.True(Vector3.Distance(Player.transform.position, Scenes.MissionPlace("spawn")) < 0.1f);
		// After a short run the shield counts hits again.
		PlayerLoop.Run(0.5f);
		HitShield(100f);
		Assert.Equal(2, Notifiers.ShieldBar.health);
	}

	[Fact]
	public void QuitAfterDeathLoadsTheFirstLevel()
	{
		LoadMission();
		Scenes.MissionEvent("PHASE9");
		PlayerLoop.Run(0.6f);
		for (int i = 0; i < 3; i++)
			HitShield(100f);
		// the shield is gone; a further hit on the hull counts no more
		GameObject hull = GameObject.Find("Ship/Hull");
		// The hull is moved to the ship point and given a radius-3 collider so the debris actually
		// strikes it.
		hull.transform.position = Scenes.MissionPlace("ship");
		hull.AddComponent<SphereCollider>().radius = 3f;
		HitShield(100f, "Ship/Hull");
		Assert.Equal(0, Notifiers.ShieldBar.health);
		// After 1.1 s the quit button can be clicked, and it loads the menu level.
		PlayerLoop.Run(1.1f);
		Assert.True(GUIRecorder.Click(Localization.Get("quit")));
		PlayerLoop.Run(0.1f);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ShieldHitUnder80IsIgnored()
	{
		LoadMission();
		Scenes.MissionEvent("PHASE9");
		PlayerLoop.Run(0.6f);
		// A hit at 60 leaves health at 3, while one at 90 removes one.
		HitShield(60f);
		Assert.Equal(3, Notifiers.ShieldBar.health);
		HitShield(90f);
		Assert.Equal(2, Notifiers.ShieldBar.health);
	}

	[Fact]
	public void CannonRearmsAndDebrisFarOrSlowGetsAnLodMarker()
	{
		LoadMission();
		// The fire command takes no arguments. A 9 s run allows at least two DebrisPart clones to
		// be launched.
		Scenes.Commands["fire"](new string[0]);
		PlayerLoop.Run(9f);
		Assert.True(Object.FindObjectsOfType<Phase9DebrisReplacer>().Count(r => r.name == "DebrisPart(Clone)") >= 2);
		// Debris0 is in the High range: a LOD marker beside its own; Debris1 is in the Moving range and moves.
		Assert.Equal(2, GameObject.Find("Debris0").GetComponentsInChildren<Waypoint>().Length);
		Assert.Single(GameObject.Find("Debris1").GetComponentsInChildren<Waypoint>());
	}

	[Fact]
	public void DebrisLodStartsOffAndLowShowsOnlyTheLowDetail()
	{
		// Debris0 is made as Off (its serialized level), out of every LOD and proximity range
		TestHost.Reset();
		Scenes.Load("mission");
		GameObject debris = GameObject.Find("Debris0");
		debris.transform.position = new Vector3(0, 500, 0);
		Phase9DebrisLOD lod = debris.GetComponent<Phase9DebrisLOD>();
		Renderer high = debris.GetComponent<Renderer>(), low = GameObject.Find("Low0").GetComponent<Renderer>();
		// Everything is switched off before the first update, so anything on afterwards was turned
		// on by the LOD code itself.
		high.enabled = low.enabled = debris.collider.enabled = false;
		PlayerLoop.Run(0.1f);
		Assert.False(low.enabled || debris.collider.enabled || lod.Moving);

		// Switching to Low takes effect at once: the low renderer and the collider come on while
		// the high renderer stays off and the part does not move.
		lod.SetLODMode(Phase9DebrisLODManager.LODLevel.Low);
		Assert.True(low.enabled && debris.collider.enabled);
		Assert.False(high.enabled || lod.Moving);
	}

	[Fact]
	public void FlyToStation_RefillObjectiveAndNextPhase()
	{
		LoadMission();
		Scenes.MissionEvent("REPAIR");
		PlayerLoop.Run(0.1f);
		Assert.True(Active<FlyToTarget>());
		// The objective marker is the parentless Waypoint clone; waypoints nested under debris are
		// skipped.
		Waypoint waypoint = Object.FindObjectsOfType<Waypoint>().First(w => w.name == "Waypoint(Clone)" && w.transform.parent == null);
		Assert.Equal(Scenes.MissionPlace("station"), waypoint.transform.position);
		Assert.Equal("flyToStation", Root.GetComponent<Mission>().checklist.goalText);

		// Stopping 3.5 units short of the station completes the repaired_target15 objective and
		// removes its object. Within 5 s oxygen is refilled to 99 to 100.
		MoveTo(Scenes.MissionPlace("station") + new Vector3(0, 0, -3.5f));
		Assert.Contains(Debug.logs, l => l.Contains("MessageCenter: ObjectiveCompleted repaired_target15"));
		Assert.Null(GameObject.Find("repaired_target15"));
		PlayerLoop.Run(5f);
		Assert.InRange(OxygenOf.GetOxygen(), 99f, 100f);

		MoveTo(Scenes.MissionPlace("station"));
		Assert.True(Active<FixTarget>());
		Assert.False(Active<FlyToTarget>());
	}

	[Fact]
	public void StationWithoutARefillBuilding_ReachedAndLeftWithoutErrors()
	{
		LoadMission();
		// The refill building is removed so that passing the refill, spawn and station points runs
		// without it.
		Object.Destroy(GameObject.Find("Refill"));
		Scenes.MissionEvent("REPAIR");
		PlayerLoop.Run(0.1f);
		MoveTo(Scenes.MissionPlace("refill"));
		MoveTo(Scenes.MissionPlace("spawn"));
		MoveTo(Scenes.MissionPlace("station"));
		Assert.True(Active<FixTarget>());
		Assert.DoesNotContain(Debug.logs, l => l.Contains("Exception"));
	}

	[Fact]
	public void FixTargetHeldFixesItAndThePickedTubeEndsTheRepair()
	{
		LoadMission();
		Phase8FixedMonitor monitor = Root.GetComponent<Phase8FixedMonitor>();
		Scenes.MissionEvent("REPAIR");
		PlayerLoop.Run(0.1f);
		MoveTo(Scenes.MissionPlace("station"));
		MoveTo(Scenes.MissionPlace("repair"));
		Assert.True(Active<FixTarget>());
		Assert.True(Drawn("Fix"));

		// A touch on the Fix box is the mouse (Input.simulateMouseWithTouches).
		Touch fixButton = new Touch(0, new Vector2(Screen.width - 75, 105), TouchPhase.Began);
		Input.SetTouches(fixButton);
		PlayerLoop.Run(0.5f);
		Input.SetTouches();
		PlayerLoop.Run(1f);
		Assert.True(Active<FixTarget>());
		Assert.False(Root.transform.Find("RestartCutsceneA").gameObject.activeSelf);
		Input.SetTouches(fixButton);
		PlayerLoop.Run(1.2f);
		Input.SetTouches();
		Assert.Equal(1, monitor.CurrentCount);
		Assert.True(Active<PickupDebris>());

		MoveTo(Scenes.MissionPlace("tube"));
		// Picking up the tube raises the count to 2 and opens the result screen.
		Assert.Equal(2, monitor.CurrentCount);
		Assert.True(Active<GameResult>());
	}

	[Fact]
	public void DebrisTimerRunsOut_OutOfTimePopupRetriesTheMission()
	{
		LoadMission();
		Scenes.MissionEvent("REPAIR");
		PlayerLoop.Run(0.1f);
		int expired = 0;
		Root.GetComponent<InitializeRepairISSMission>().onExpire += () => expired++;
		MoveTo(Scenes.MissionPlace("refill"));
		// At this point exactly one refill has been logged.
		Assert.Single(Debug.logs, l => l.Contains("OxygenTank: refill at alpha hab"));
		DebrisTimer timer = Root.GetComponentInChildren<DebrisTimer>();
		ParticleSystem cloud = GameObject.Find("DebrisCloud").GetComponent<ParticleSystem>();
		// Early on the cloud emits at most 10.
		Assert.InRange(cloud.emissionRate, 0f, 10f);
		// 20% of the time left is 5/7 of the ramp past its 30% threshold
		timer.timeLeft = 42f;
		PlayerLoop.Step();
		Assert.Equal(38f, cloud.emissionRate);
		// With 2 s left, after 1.9 s the timer has not expired, emission is near its maximum of 50
		// and the text already reads "0:00". A further 0.2 s fires the expiry once, disables the
		// timer, sets attention to 0.7 and draws the out-of-time popup.
		timer.timeLeft = 2f;
		PlayerLoop.Run(1.9f);
		Assert.Equal(0, expired);
		Assert.InRange(cloud.emissionRate, 49f, 50f);
		Assert.Equal("0:00", timer.text.text);
		PlayerLoop.Run(0.2f);
		Assert.Equal(1, expired);
		Assert.False(timer.enabled);
		Assert.Equal(0.7f, Root.GetComponentInChildren<ObjectiveGraphics>().attentionComponent.attention, 3);
		Assert.True(Drawn(Localization.Get("outOfTime")));
		// Reset enables the timer again.
		timer.Reset();
		Assert.True(timer.enabled);

		// the popup closes at once and asks; Retry fades back in and restarts the mission, whose FlyToTarget comes up again
		RepairISSTSM machine = Root.GetComponent<RepairISSTSM>();
		Spaghetti.State go = machine.CurrentState;
		Assert.Equal("GO", go.name);
		PlayerLoop.Run(1.1f);
		Assert.True(GUIRecorder.Click(Localization.Get("retry")));
		PlayerLoop.Run(0.6f);
		// After Retry the state machine holds a new state object, and no full-screen texture is
		// drawn, so the fade has ended.
		Assert.NotSame(go, machine.CurrentState);
		Assert.DoesNotContain(GUIRecorder.lastFrame, c => c.kind == "Texture" && c.rect == new Rect(0, 0, Screen.width, Screen.height));
		Scenes.MissionEvent("REPAIR");
		MoveTo(Scenes.MissionPlace("spawn"));
		MoveTo(Scenes.MissionPlace("refill"));
		// A second run through the refill point logs the refill a second time.
		Assert.Equal(2, Debug.logs.Count(l => l.Contains("OxygenTank: refill at alpha hab")));
	}

	[Fact]
	public void GameResultProceedsAndLobbyShowsThePlayer()
	{
		LoadMission();
		Scenes.MissionEvent("RESULT");
		PlayerLoop.Step();
		Assert.True(Drawn(Localization.Get("youWon")));
		// The texture drawn at grid cell (1, 2.5, 5, 1) is the one expected.
		Rect text = Root.GetComponentInChildren<GameResult>().GridRect(1, 2.5f, 5, 1);
		Assert.Contains(GUIRecorder.lastFrame, c => c.kind == "Texture" && c.rect == text);
		Assert.True(GUIRecorder.Click(Localization.Get("proceed")));
		PlayerLoop.Step();
		// Two proceed clicks, each followed by a step, unlock the content exactly once.
		Assert.True(GUIRecorder.Click(Localization.Get("proceed")));
		PlayerLoop.Step();
		Assert.Single(Debug.logs, l => l.Contains("content unlocked Digital Goods / menu"));

		Scenes.Commands["lobby"](new string[0]);
		PlayerLoop.Step();
		Assert.True(Drawn("2: Player"));
		// The lobby lists the player as "2: Player" with an oxygen reading ending in 20% or 19%.
		Assert.Contains(GUIRecorder.lastFrame, c => c.text.EndsWith("- 20%") || c.text.EndsWith("- 19%"));

		// After 1.5 s the lobby loads the menu level.
		PlayerLoop.Run(1.5f);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
