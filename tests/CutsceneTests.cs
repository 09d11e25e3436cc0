/*
 * Runs the mission's cutscenes through their events and checks them from outside. The checks cover
 * which camera script CameraControl has current, and whether a full-screen texture, the fade
 * overlay, was drawn in the last GUI frame. They also check whether the screen is still in
 * InterfaceScreen.activeScreens and whether the RepairISSTSM machine returned to GO. Most tests
 * start through Open, which loads the mission, runs it 0.2 s, fires the event and takes the one
 * active screen of that name. Error checks scan Debug.logs for exception or missing-command text,
 * and a few tests build the fade or a cutscene object directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The mission's cutscenes through the state machine, the FadeManager, the skip button.</summary>
public class CutsceneTests
{
	static RepairISSTSM Machine => Object.FindObjectOfType<RepairISSTSM>();
	static CameraControl Cameras => InputManager.Instance.cameraControl;
	/// <summary>
	/// Any texture drawn at full screen width in the last recorded GUI frame counts as the fade
	/// overlay being up.
	/// </summary>
	static bool Overlay => GUIRecorder.lastFrame.Any(c => c.kind == "Texture" && c.rect.width == Screen.width);

	/// <summary>The mission with its character present, the cutscene opened by its event.</summary>
	static InterfaceScreen Open(string cutscene)
	{
		TestHost.Load("mission");
		PlayerLoop.Run(0.2f);
		Scenes.MissionEvent(cutscene);
		// Single throws unless exactly one active screen has that name, so a cutscene that failed
		// to open fails here.
		InterfaceScreen screen = InterfaceScreen.activeScreens.Single(s => s.name == cutscene);
		PlayerLoop.Step();
		return screen;
	}

	[Fact]
	public void Cutscene7PlaysItsClipsWithItsCameraFadesAndGoesOn()
	{
		InterfaceScreen cutscene = Open("Cutscene7");
		Animation cameraClip = GameObject.Find("cutsceneAAstronautCamStandard").GetComponent<Animation>();
		Assert.Equal("Cam7", Cameras.CurrentCameraScript.name);
		Assert.True(cameraClip.isPlaying);
		// At 2.5 s the fade is expected on screen. By 5.5 s the cutscene has finished, left the
		// active screens, returned the machine to GO, given the camera back and cleared the
		// overlay.
		PlayerLoop.Run(2.5f);
		Assert.True(Overlay);
		PlayerLoop.Run(3f);
		Assert.True(cutscene.hasFinished);
		Assert.DoesNotContain(cutscene, InterfaceScreen.activeScreens);
		Assert.Equal("GO", Machine.CurrentState.name);
		Assert.NotEqual("Cam7", Cameras.CurrentCameraScript.name);
		Assert.False(Overlay);
	}

	[Fact]
	public void MissionOutroPlaysTheArmAndCameraClipsItFindsByName()
	{
		Open("CutsceneMissionOutro");
		Assert.Equal("CamOutro", Cameras.CurrentCameraScript.name);
		Assert.True(GameObject.Find("cutsceneARobotArm").GetComponent<Animation>().isPlaying);
		Assert.True(GameObject.Find("cutsceneAAstronautCamStandard").GetComponent<Animation>().isPlaying);
	}

	[Fact]
	public void Phase1ImpactEventsRunWithoutError()
	{
		Open("Cutscene_Phase1");
		PlayerLoop.Run(5f);
		// Any logged line containing Exception during five seconds of the cutscene fails the test.
		Assert.DoesNotContain(Debug.logs, l => l.Contains("Exception"));
	}

	[Fact]
	public void FadeManagerFadesOutThenIn()
	{
		TestHost.Reset();
		bool outDone = false;
		// FadeOut over 1 s: at 0.5 s it is unfinished with the overlay up, and at 1.1 s its
		// callback has run and the handle is marked ShouldKill.
		FadeManager.FadeHandle fade = FadeManager.Instance.FadeOut(1f, () => outDone = true);
		PlayerLoop.Run(0.5f);
		Assert.False(fade.complete);
		Assert.True(Overlay);
		PlayerLoop.Run(0.6f);
		Assert.True(outDone);
		Assert.Equal(FadeManager.FadeHandle.FadeState.ShouldKill, fade.state);
		// FadeIn over 0.5 s: the overlay is still up at 0.3 s, and at 0.6 s it is gone and the
		// handle is complete.
		FadeManager.FadeHandle back = FadeManager.Instance.FadeIn(0.5f);
		PlayerLoop.Run(0.3f);
		Assert.True(Overlay);
		PlayerLoop.Run(0.3f);
		Assert.True(back.complete);
		Assert.False(Overlay);
	}

	[Fact]
	public void DummyCutSceneFadesInFromTheBlackOnScreen()
	{
		TestHost.Load("mission");
		PlayerLoop.Run(0.2f);
		// The screen is faded to black first, so DummyCutScene starts with the overlay already up
		// and is expected to clear it within about 1.6 s.
		FadeManager.Instance.FadeOut(0.5f);
		PlayerLoop.Run(0.6f);
		Scenes.MissionEvent("DummyCutScene");
		PlayerLoop.Run(0.6f);
		Assert.True(Overlay);
		PlayerLoop.Run(1f);
		Assert.False(Overlay);
		Assert.Equal("GO", Machine.CurrentState.name);
	}

	[Fact]
	public void DebrisBreaksRunsUntilSkipped_ItsPanCameraSwitchesItselfOff()
	{
		InterfaceScreen cutscene = Open("CutsceneDebrisBreaks");
		CameraScript pan = Cameras.CurrentCameraScript;
		Assert.Equal("CamDebris", pan.name);
		// By 3.1 s the pan camera script is expected to have switched itself off, while the
		// cutscene stays open until skip is clicked.
		PlayerLoop.Run(3.1f);
		Assert.False(pan.enabled);
		Assert.DoesNotContain(Debug.logs, l => l.Contains("no command"));
		Assert.Contains(cutscene, InterfaceScreen.activeScreens);
		// The assert requires Click to report that it hit a control with the localized skip label.
		Assert.True(GUIRecorder.Click(Localization.Get("skip")));
		PlayerLoop.Step();
		Assert.DoesNotContain(cutscene, InterfaceScreen.activeScreens);
	}

	[Fact]
	public void Phase1WinTumblesAndEndsByItselfOnceFadedOut()
	{
		// Open returns the base screen type; the cast gives access to the win cutscene's animation
		// and EndFPSMode.
		Cutscene_Phase1_WIN cutscene = (Cutscene_Phase1_WIN)Open("Cutscene_Phase1_WIN");
		PlayerLoop.Run(3.5f);
		Assert.True(cutscene.astronautAnimation.IsPlaying("AlternateWinScene_1_stableWithConstantSpin"));
		PlayerLoop.Run(4f);
		Assert.Contains(cutscene, InterfaceScreen.activeScreens);
		// After 7.5 s the cutscene is still open. Calling EndFPSMode by hand must bring the
		// spacesuit body back to scale one at once, and 2.5 s later the cutscene is gone and the
		// machine is back at GO.
		cutscene.EndFPSMode();
		Assert.Equal(Vector3.one, ActiveShipController.GetSpacesuitBodyRenderer().transform.localScale);
		PlayerLoop.Run(2.5f);
		Assert.DoesNotContain(cutscene, InterfaceScreen.activeScreens);
		Assert.Equal("GO", Machine.CurrentState.name);
		Assert.DoesNotContain(Debug.logs, l => l.Contains("no command"));
	}

	[Fact]
	public void FixTargetImpactPlaysItsCutsAndItsSound()
	{
		Open("CutsceneFixTargetImpact");
		// The two cuts are checked at 1.5 s and at 3.5 s.
		PlayerLoop.Run(1.5f);
		Assert.Equal("CamImpactA", Cameras.CurrentCameraScript.name);
		PlayerLoop.Run(2f);
		Assert.Equal("CamImpactB", Cameras.CurrentCameraScript.name);
		Assert.DoesNotContain(Debug.logs, l => l.Contains("No sound effect"));
	}

	[Fact]
	public void DebrisImpactWithoutDescriptionMesh_BodyBackAfterFirstPerson_AstronautMovedOnItsOwnFadeOnly()
	{
		TestHost.Load("mission");
		PlayerLoop.Run(0.2f);
		Transform root = GameObject.Find("PhaseRepairISSRoot").transform;
		// The debris impact runs with no description text object while the mission has a long
		// description set, and after 8 s it must leave the body at scale one.
		root.Find("Cutscene_ISSRepairDebrisImpact").GetComponent<Cutscene_ISSRepairDebrisImpact>().descriptionText = null;
		root.GetComponent<InitializeRepairISSMission>().longDescription = "Repair the hull";
		Scenes.MissionEvent("Cutscene_ISSRepairDebrisImpact");
		PlayerLoop.Run(8f);
		Assert.Equal(Vector3.one, ActiveShipController.GetSpacesuitBodyRenderer().transform.localScale);
		Scenes.MissionEvent("NEXT_PHASE");
		PlayerLoop.Run(1.1f);
		Transform astronaut = ActiveShipController.GetActiveAstronautPositions().transform;
		Scenes.MissionEvent("Cutscene_Phase1");
		PlayerLoop.Step();
		// The astronaut's parent is taken one step into Cutscene_Phase1; a fade-out alone must not
		// reparent it.
		Transform marker = astronaut.parent;
		FadeManager.Instance.FadeOut(0.5f);
		PlayerLoop.Run(0.6f);
		Assert.Same(marker, astronaut.parent);
	}

	[Fact]
	public void DeathCutscenePutsTheDeadCharacterAtTheCameraTarget()
	{
		TestHost.Load("mission");
		PlayerLoop.Run(0.2f);
		Transform target = GameObject.Find("Phase3_game_camera_target").transform;
		target.position = new Vector3(0, 0, 30);
		// Constructing the cutscene is all that is done, and it is expected to place the target's
		// first child at the target's moved position.
		new Phase_3_5_Cutscene(GameManager.Instance.playerObject, Cameras, "Phase3", "Astronaut_Death");
		Assert.Equal(target.position, target.GetChild(0).position);
	}

	static System.Collections.IEnumerator Count(int[] frames, int i)
	{
		// Adds one to frames[i] each frame the coroutine resumes.
		while (true) { frames[i]++; yield return null; }
	}

	[Fact]
	public void Phase1CutscenesAndDebrisImpactHideEveryRennie_RefillStopsEveryThruster()
	{
		TestHost.Load("mission");
		PlayerLoop.Run(0.2f);
		// Holds the scene's rennie plus a new object carrying the rennie script, so the hiding has
		// to reach every rennie, not just one found by name.
		Renderer[] rennies = { GameObject.Find("rennie").renderer, new GameObject("rennie2", typeof(MeshRenderer), typeof(LORNETIARenniesScript)).renderer };
		foreach (string cutscene in new[] { "Cutscene_Phase1", "Cutscene_Phase1_WIN", "Cutscene_Phase1_LOSE", "Cutscene_ISSRepairDebrisImpact" })
		{
			// Each cutscene starts with the rennies visible again, so each one is checked on its
			// own.
			foreach (Renderer rennie in rennies) rennie.enabled = true;
			Scenes.MissionEvent(cutscene);
			PlayerLoop.Step();
			Scenes.MissionEvent("NEXT_PHASE");
			PlayerLoop.Step();
			Assert.All(rennies, rennie => Assert.False(rennie.enabled));
		}

		GameObject second = new GameObject("ThrusterController2");
		// Built inactive so that its thrusters array is set before the component wakes.
		second.SetActive(false);
		second.AddComponent<ThrusterController>().thrusters = new ThrusterController.Thruster[0];
		second.SetActive(true);
		int[] frames = new int[2];
		ThrusterController[] thrusters = Object.FindObjectsOfType<ThrusterController>();
		// A counter runs on each of the first two ThrusterControllers found. After six seconds of
		// the refill cutscene, one more step must add no frames to either.
		for (int i = 0; i < 2; i++) thrusters[i].StartCoroutine(Count(frames, i));
		Scenes.MissionEvent("CutsceneOxygenRefill");
		PlayerLoop.Run(6f);
		int[] seen = (int[])frames.Clone();
		PlayerLoop.Step();
		Assert.Equal(seen, frames);
	}

	[Fact]
	public void SkipButtonEndsTheCutsceneAndDropsItsCameras()
	{
		InterfaceScreen cutscene = Open("CutsceneFixTarget");
		Assert.Equal("CamFix", Cameras.CurrentCameraScript.name);
		Assert.True(GUIRecorder.Click(Localization.Get("skip")));
		PlayerLoop.Step();
		Assert.True(cutscene.hasFinished);
		Assert.DoesNotContain(cutscene, InterfaceScreen.activeScreens);
		Assert.Equal("GO", Machine.CurrentState.name);
		Assert.NotEqual("CamFix", Cameras.CurrentCameraScript.name);
	}

	[Fact]
	public void Phase9OutroRunsItsPansToItsEnd_SoyuzIntroPansThenOpensPhase9()
	{
		TestHost.Load("mission");
		PlayerLoop.Run(0.2f);
		Scenes.Commands["event"](new[] { "PHASE9" });
		PlayerLoop.Run(0.6f);
		// The Earth node is scaled by 2 and the player is moved onto the phase 9 target, which
		// opens Phase9Outro on the next step.
		GameObject.Find("finalPanEarth").transform.localScale = new Vector3(2, 2, 2);
		GameObject.Find("Player").transform.position = GameObject.Find("Phase9Target").transform.position;
		PlayerLoop.Step();
		InterfaceScreen outro = InterfaceScreen.activeScreens.Single(s => s.name == "Phase9Outro");
		PlayerLoop.Run(4.1f);
		Assert.Equal("Cam_finalPan", Cameras.CurrentCameraScript.name);
		PlayerLoop.Run(2f);
		Assert.True(outro.hasFinished);
		Assert.DoesNotContain(outro, InterfaceScreen.activeScreens);
		Assert.NotEqual("Cam_finalPan", Cameras.CurrentCameraScript.name);
		Assert.DoesNotContain(Debug.logs, l => l.Contains("Exception"));
		// The spaceship's first child must end at world scale one.
		Assert.Equal(Vector3.one, GameObject.Find("phase9_spaceship").transform.GetChild(0).lossyScale);

		TestHost.Load("mission");
		PlayerLoop.Run(0.2f);
		Transform station = GameObject.Find("SoyuzStation").transform;
		station.position = new Vector3(0, 0, 5);
		GameObject.Find("SoyuzEarthNode").transform.localScale = new Vector3(2, 2, 2);
		Scenes.Commands["event"](new[] { "SoyuzIntroCutscene" });
		PlayerLoop.Step();
		Assert.Equal("CamSoyuz", Cameras.CurrentCameraScript.name);
		// The intro is expected to move the station from z = 5 to z = 0.0004 on its first step.
		Assert.Equal(0.0004f, station.position.z);
		PlayerLoop.Run(3.1f);
		Assert.Equal(Vector3.one, GameObject.Find("phase9_spaceship").transform.GetChild(0).lossyScale);
		// After 3.1 s the phase 9 screen is current, the intro camera is gone and no skip label is
		// drawn.
		Assert.IsType<Phase9>(InterfaceManager.Instance.CurScreen);
		Assert.NotEqual("CamSoyuz", Cameras.CurrentCameraScript.name);
		Assert.DoesNotContain(GUIRecorder.lastFrame, c => c.text == Localization.Get("skip"));
	}
}
