/*
 * Builds the cutscene setup of the mission scene, and the screens depend on it. It finds the
 * repair root and the player, then registers a user galaxy with Earth, one ship and one mission
 * node. Next it makes a ship controller, sounds, thrusters, a scene configuration and cameras.
 * Each cutscene screen is then created under the root and its fields are filled. The helpers below
 * make camera scripts, animations whose clips share one length, and evenly spaced animation
 * events; event distributors on those animations name a screen as receiver. The "event" command is
 * wrapped so phase 3, 5 and 9 events build their phase first, and a CutsceneWatch logs changes
 * every frame.
 */
using System.Collections.Generic;
using Game.Core;
using Game.GalaxyBuilder;
using UnityEngine;

/// <summary>
/// The mission's cutscenes: each cutscene screen under PhaseRepairISSRoot with the cameras,
/// clips (their animation events) and scene objects it uses, opened from the start state by the event
/// of its name (event Cutscene7; event NEXT_PHASE leaves any of them); the galaxy and the user's ship
/// the cutscenes read. Camera switches and screens opening, finishing and closing are logged.
/// </summary>
public static partial class Scenes
{
	/// <summary>The cutscene screens, named as their panels in interface/mission.</summary>
	public static readonly string[] MissionCutscenes = { "CutsceneMissionIntro", "CutsceneOxygenRefill", "CutsceneFixTarget", "CutsceneFixTargetImpact", "CutsceneDebrisBreaks", "CutScenePhase2", "CutscenePhase6Death", "Cutscene_Phase1", "Cutscene_Phase1_LOSE", "Cutscene_Phase1_WIN", "Cutscene_ISSRepairDebrisImpact", "Cutscene7", "CutsceneMissionOutro", "DummyCutScene", "CameraAnimationCutScene", "SoyuzIntroCutscene", "Phase9Outro" };

	static partial void Mission_Cutscenes()
	{
		// The root and the player must already be in the scene, because both lookups are used
		// without a null check. The same holds for SpaceStation and the root's GO child further
		// down.
		GameObject root = GameObject.Find("PhaseRepairISSRoot");
		GameObject player = GameObject.Find("Player");
		CharacterStateManager character = player.GetComponent<CharacterStateManager>();
		InitializeRepairISSMission mission = root.GetComponent<InitializeRepairISSMission>();
		mission.TargetPlanet = "Earth";
		// Uses an existing Astronaut object or makes an empty one, and either way tags it
		// Astronaut.
		GameObject astronaut = GameObject.Find("Astronaut") ?? new GameObject("Astronaut");
		astronaut.tag = "Astronaut";
		// This one transform at (0, 0, 50) serves many fields: the intro and refill start
		// positions, the debris pan origin, Phase 1's connection points and its five impact
		// locations, and the debris screen's camera node.
		Transform startPos = new GameObject("CutsceneStartPos").transform;
		startPos.position = new Vector3(0, 0, 50);
		// Children of an inactive parent are inactive in the hierarchy, so the impact FX and the
		// dead-character objects parked here don't run while they sit under it.
		GameObject prefabs = new GameObject("CutscenePrefabs");
		prefabs.SetActive(false);
		GameObject fx = new GameObject("ImpactFX");
		fx.transform.parent = prefabs.transform;

		// --- the galaxy: Earth at the point "EarthPoint" of the active context, the user's ship, the one mission node (it stations its fixes)
		Transform context = new GameObject("GalaxyContext").transform;
		Transform earthPoint = new GameObject("EarthPoint").transform;
		earthPoint.parent = context;
		earthPoint.position = new Vector3(0, 0, 1000);
		// The context holding EarthPoint is made active before the galaxy whose instances name
		// that node is registered.
		Core.ActiveContext = context;
		// When no object is named Earth this is null, and it is stored that way in the planet
		// instance and the mission node.
		GameObject earth = GameObject.Find("Earth");
		Galaxy galaxy = new Galaxy { stationsThings = true };
		galaxy.instances.Add(new PlanetInstance { name = "Earth", NodeID = "EarthPoint", celestialSpaceObjectElem = earth });
		ShipInstance spaceship = new ShipInstance { name = "Spaceship", NodeID = "EarthPoint" };
		spaceship.ruleset.ElementPrefab = fx;
		galaxy.instances.Add(spaceship);
		// The node's mission is the root's InitializeRepairISSMission. Its ISSRepair asset also
		// carries the oxygen bar material that the win screen reuses.
		MissionNode node = new MissionNode { mission = mission, NameOfPlanetAtTargetNode = "Earth", GameObjectAtTargetNode = earth };
		ISS_Repair repair = ScriptableObject.CreateInstance<ISS_Repair>();
		repair.oxygenBarMat = new Material(Shader.Find("Oxygen/Bar"));
		node.Assets["ISSRepair"] = repair;
		galaxy.missionNodes.Add(node);
		// The galaxy is registered under "user", and the same key is made the current user galaxy.
		WorldController.Instance.Galaxies["user"] = galaxy;
		Scenario.Instance.CurrentUserGalaxy = "user";

		// --- the user's ship and its astronaut, helmet and rennie
		ActiveShipController ship = new GameObject("ActiveShip").AddComponent<ActiveShipController>();
		// The controller uses its own transform as the ship. The cutscene astronaut and its
		// Rigidbody sit under it, so the astronaut's positions follow the ship.
		ship.ship = ship.transform;
		GameObject cutsceneAstronaut = new GameObject("CutsceneAstronaut", typeof(Rigidbody));
		cutsceneAstronaut.transform.parent = ship.transform;
		ship.astronautPositions = cutsceneAstronaut.AddComponent<AstronautCutScenePositions>();
		ship.helmetCameraParent = CutsceneCam("HelmetCutsceneCam");
		ship.helmetFPSRenderers = new Renderer[] { new GameObject("HelmetFPS").AddComponent<MeshRenderer>() };
		ship.spacesuitBodyRenderer = new GameObject("SpacesuitBody").AddComponent<MeshRenderer>();
		ship.helmetFPSCameraSpot = new GameObject("HelmetFPSSpot").transform;
		ship.helmetGraphicsSpot = new GameObject("HelmetGraphicsSpot").transform;
		GameObject rennie = new GameObject("rennie", typeof(MeshRenderer), typeof(LORNETIARenniesScript), typeof(RenderComponent));
		// Gives the rennie its motion controller and a hidden idle model that plays
		// AstroBoy_Idle_A.
		CutsceneRennie(rennie, "AstroBoy_Idle_A");

		// --- what the cutscenes reach in the scene: sounds (the effects they name), thrusters, the scene's configurations and cutscene cameras
		SoundEffectsManager sounds = Object.FindObjectOfType<SoundEffectsManager>() ?? new GameObject("SoundEffects").AddComponent<SoundEffectsManager>();
		// Each ?? keeps what an existing manager already has and fills only the empty fields.
		sounds.soundEffects = sounds.soundEffects ?? new[] { Sound("ITV_Explosion", Channel.Identifier.SFX, 2f) };
		sounds.bumpPlayer = sounds.bumpPlayer ?? EffectPlayer(sounds.gameObject, "Bump");
		// A Prefabs holder is built only when none exists. Its sound effect player is deactivated
		// once its components are set up.
		if (Object.FindObjectOfType<Prefabs>() == null)
		{
			GameObject effectPlayer = new GameObject("SoundEffectPlayer", typeof(AudioSource));
			effectPlayer.AddComponent<SoundEffectPlayer>().audioPlayer = effectPlayer.AddComponent<AudioPlayer>();
			effectPlayer.SetActive(false);
			new GameObject("Prefabs").AddComponent<Prefabs>().soundEffectPlayer = effectPlayer;
		}
		// Unity holds back Awake and OnEnable until the object is active. Building the controller
		// inactive lets the empty thruster array be assigned before those callbacks run, so they
		// see an empty array and not null.
		GameObject thrusters = new GameObject("ThrusterController");
		thrusters.SetActive(false);
		thrusters.AddComponent<ThrusterController>().thrusters = new ThrusterController.Thruster[0];
		thrusters.SetActive(true);
		SceneManager sceneManager = Object.FindObjectOfType<SceneManager>() ?? new GameObject("SceneManager").AddComponent<SceneManager>();
		SceneManager.SceneConfiguration start = new SceneManager.SceneConfiguration("Start");
		start.Add(new GameObject("CutsceneSet").AddComponent<ManagedSceneObject>());
		// This replaces any existing configurations with the single Start configuration, which
		// holds one managed object.
		sceneManager.configs = new List<SceneManager.SceneConfiguration> { start };
		// the debris cutscene's camera pans from the start position to the station for 3 s
		CameraPanToTarget debrisPan = new GameObject("CamDebris").AddComponent<CameraPanToTarget>();
		debrisPan.origin = startPos;
		debrisPan.destination = GameObject.Find("SpaceStation").transform;
		debrisPan.followTarget = true;
		debrisPan.duration = 3f;
		debrisPan.destFov = 60f;
		// The cutscene list is replaced as well. Cutscene_Debris has one cut, and its 3 s active
		// time matches the pan duration.
		sceneManager.cutscenes = new List<SceneManager.Cutscene> { new SceneManager.Cutscene { name = "Cutscene_Debris", cams = new[] { new CamCut { cam = debrisPan, activeTime = 3f } } } };
		// Only the camera object is created here; the returned script is not kept.
		CutsceneCam("Pan_A");
		// The camera cutscene below uses this without a null check, so a main camera must exist.
		Camera camera = Camera.main;

		// --- the screens
		CutsceneMissionIntro intro = MissionScreen<CutsceneMissionIntro>(root, "CutsceneMissionIntro");
		intro.buttonStyle = MissionStyle();
		intro.startPos = startPos;
		// The field names are passed as strings, so the compiler does not check them against the
		// screen classes.
		MissionSetField(intro, "cams", new[] { CutsceneCut("CamIntro"), CutsceneCut("CamAstronaut") });
		MissionSetField(intro, "thrusters", new ParticleSystem[0]);

		CutsceneOxygenRefill refill = MissionScreen<CutsceneOxygenRefill>(root, "CutsceneOxygenRefill");
		refill.buttonStyle = MissionStyle();
		refill.startPos = startPos;
		MissionSetField(refill, "cams", new[] { CutsceneCut("CamIntro"), CutsceneCut("CamRefill") });
		MissionSetField(refill, "thrusters", new ParticleSystem[0]);

		CutsceneFixTarget fix = MissionScreen<CutsceneFixTarget>(root, "CutsceneFixTarget");
		fix.buttonStyle = MissionStyle();
		fix.animName = "Astronaut_Fix";
		// The fix clip is named both in animName and on the FixAstronaut child's Animation, with a
		// length of 3 s.
		fix.astronautAnimationComponent = CutsceneAnimation(fix.gameObject, "FixAstronaut", "Astronaut_Fix", 3f);
		MissionSetField(fix, "cams", new[] { CutsceneCut("CamFix") });

		CutsceneFixTargetImpact impact = MissionScreen<CutsceneFixTargetImpact>(root, "CutsceneFixTargetImpact");
		impact.buttonStyle = MissionStyle();
		impact.impactTime = 1f;
		impact.impactTransform = GameObject.Find("SpaceStation").transform;
		impact.impactEffect = fx;
		MissionSetField(impact, "cams", new[] { CutsceneCut("CamImpactA"), CutsceneCut("CamImpactB") });

		MissionScreen<CutsceneDebrisBreaks>(root, "CutsceneDebrisBreaks");

		CutScenePhase2 phase2 = MissionScreen<CutScenePhase2>(root, "CutScenePhase2");
		phase2.cameraScript = CutsceneCam("CamPhase2");
		phase2.characterStateManager = character;

		CutscenePhase6Death death = MissionScreen<CutscenePhase6Death>(root, "CutscenePhase6Death");
		MissionSetField(death, "cams", new[] { CutsceneCut("CamDeath") });

		// Phase 1: the debris (events through its distributor), the loss and the win
		Cutscene_Phase1 phase1 = MissionScreen<Cutscene_Phase1>(root, "Cutscene_Phase1");
		phase1.buttonStyle = MissionStyle();
		phase1.characterStateManager = character;
		// CutsceneAnimation gives every clip of one call the same length. Here the tether and the
		// astronaut share the same three extra clip names, all 2 s long.
		phase1.tetherAnimation = CutsceneAnimation(phase1.gameObject, "Tether", "Tether_Loosen", 2f, "DebrisMod_LOOP_ALL_v009", "DebrisMod_Pull_A_v008", "DebrisMod_Wild_LOOP_ALL_v009");
		phase1.astronautAnimation = CutsceneAnimation(phase1.gameObject, "DebrisAstronaut", "Astronaut_Loosen", 2f, "DebrisMod_LOOP_ALL_v009", "DebrisMod_Pull_A_v008", "DebrisMod_Wild_LOOP_ALL_v009");
		phase1.cutsceneAnimation = CutsceneAnimation(phase1.gameObject, "Phase1Pans", "StationPartDebris_Pan_v008", 4f, "StationPartDebris_Pan_A_v008", "StationPartDebris_Pan_B_v008", "StationPartDebris_Pan_C_v008", "StationPartDebris_Pan_D_v008", "StationPartDebris_Pan_E_v008");
		// Events go only on the main 4 s clip, at 4·(i+1)/9 s. SetCam comes at about 0.44 s,
		// Impact1 at about 1.78 s and SetArmBroken at about 3.56 s; the five extra pan clips have
		// no events.
		CutsceneEvents(phase1.cutsceneAnimation, "SetCam", "SetEarthPos", "DoPulledAnim", "Impact1", "Thrust", "DoWildlyMovingAnim", "SetCam2", "SetArmBroken");
		// An animation event calls its named method on the scripts of the Animation's own object,
		// so the distributor goes on that object with the screen as its receiver.
		phase1.cutsceneAnimation.gameObject.AddComponent<Phase1CutsceneAnimationEventsDistributor>().receiver = phase1;
		phase1.pans = new string[6];
		// These chained assignments make each pair or group share one object. The two camera
		// fields use one camera, the two connection points and five impact locations use startPos,
		// and the two impact FX fields use fx.
		phase1.parentedCamScript = phase1.parentedCamScript2 = CutsceneCam("CamPhase1");
		phase1.connectionPointBrokenArm = phase1.connectionPointWholeArm = startPos;
		phase1.armPartToConnect = new GameObject("ArmPart").transform;
		phase1.impactFX = phase1.impactFXSmall = fx;
		phase1.impactLocationA = phase1.impactLocationB = phase1.impactLocationC = phase1.impactLocationD = phase1.impactLocationE = startPos;
		phase1.thrusters = new[] { new GameObject("Phase1Thruster").AddComponent<ParticleSystem>() };

		Cutscene_Phase1_LOSE lose = MissionScreen<Cutscene_Phase1_LOSE>(root, "Cutscene_Phase1_LOSE");
		lose.beltAnimation = CutsceneAnimation(lose.gameObject, "Belt", "Belt_Loosen", 2f);
		lose.astronautAnimation = CutsceneAnimation(lose.gameObject, "FlyawayAstronaut", "Astronaut_Flyaway", 4f);
		lose.cutsceneAnimation = CutsceneAnimation(lose.gameObject, "LosePans", "WRISService_Pan_v002", 4f);
		lose.pans = new string[4];
		lose.parentedCamScript = CutsceneCam("CamLose");

		Cutscene_Phase1_WIN win = MissionScreen<Cutscene_Phase1_WIN>(root, "Cutscene_Phase1_WIN");
		win.buttonStyle = MissionStyle();
		win.oxygenMaterial = repair.oxygenBarMat;
		win.oxygenBarRenderer = new GameObject("WinOxygenBar").AddComponent<MeshRenderer>();
		win.percentageText = new GameObject("WinOxygenPercentage").AddComponent<TextMesh>();
		win.descriptionText = new GameObject("WinOxygenDescription").AddComponent<TextMesh>();
		win.normalOxygenKey = "oxygen";
		win.lowOxygenKey = "oxygenLow";
		win.beltAnimation = CutsceneAnimation(win.gameObject, "WinBelt", "Belt_Release", 2f);
		win.astronautAnimation = CutsceneAnimation(win.gameObject, "WinAstronaut", "Astronaut_Flyaway", 4f, "AlternateWinScene_1_stableWithConstantSpin");
		win.cutsceneAnimation = CutsceneAnimation(win.gameObject, "WinPans", "MISSION_11_WIN_v000", 4f, "MISSION_11_WIN_PAN_v000g");
		// Five events on the 4 s clip land at 4·(i+1)/6 s: SetCam at about 0.67 s, DoTumblingAnim
		// at 1.33 s, SetCam2 at 2 s, SetFPSMode at 2.67 s and DoFade at 3.33 s.
		CutsceneEvents(win.cutsceneAnimation, "SetCam", "DoTumblingAnim", "SetCam2", "SetFPSMode", "DoFade");
		win.cutsceneAnimation.gameObject.AddComponent<Phase2CutsceneAnimationEventsDistributor>().receiver = win;
		win.pans = new string[2];
		win.parentedCamScript = win.parentedCamScript2 = CutsceneCam("CamWin");

		// the debris impact: its clip's events reach the screen itself
		Cutscene_ISSRepairDebrisImpact debris = MissionScreen<Cutscene_ISSRepairDebrisImpact>(root, "Cutscene_ISSRepairDebrisImpact");
		debris.buttonStyle = MissionStyle();
		debris.parentedCamScript = CutsceneCam("CamDebrisImpact");
		debris.cameraNode = startPos;
		debris.descriptionText = new GameObject("DebrisDescription").AddComponent<TextMesh>();
		// With a null child the Animation sits on the screen's own object. Its three events, at 1,
		// 2 and 3 s of the 4 s clip, are therefore received by the screen itself.
		debris.cutsceneAnimation = CutsceneAnimation(debris.gameObject, null, "ISSDebris_Pan", 4f, "ISSDebris_Pana", "ISSDebris_Panb", "ISSDebris_Panc");
		CutsceneEvents(debris.cutsceneAnimation, "SetCam", "SetFPSMode", "EndFPSMode");
		debris.astronautAnimation = CutsceneAnimation(debris.gameObject, "DebrisImpactAstronaut", "Astronaut_Hit", 4f);
		debris.pans = new string[4];

		// Cutscene7 and the mission outro: the robot arm and camera clips beside the screens, the fade at the camera clip's end
		Animation arm = CutsceneAnimation(root, "cutsceneARobotArm", "RobotArm_Repair", 3f);
		Animation armCamera = CutsceneAnimation(root, "cutsceneAAstronautCamStandard", "AstronautCam_Repair", 4f);
		arm.playAutomatically = armCamera.playAutomatically = false;
		// With a single event, DoFade lands at half the clip: 4·1/2 = 2 s.
		CutsceneEvents(armCamera, "DoFade");
		Cutscene7 cutscene7 = MissionScreen<Cutscene7>(root, "Cutscene7");
		cutscene7.buttonStyle = MissionStyle();
		cutscene7.sequence = "outro";
		cutscene7.cameraScript = CutsceneCam("Cam7");
		cutscene7.airlockUnanimatedRenderers = new Renderer[] { new GameObject("Airlock").AddComponent<MeshRenderer>() };
		// Both outro distributors sit on the arm camera object, so its one DoFade event reaches
		// each of them. That gives one path to cutscene7 and one to the outro.
		armCamera.gameObject.AddComponent<OutroCutsceneAnimationEventsDistributor>().receiver = cutscene7;
		CutsceneMissionOutro outro = MissionScreen<CutsceneMissionOutro>(root, "CutsceneMissionOutro");
		outro.cameraScript = CutsceneCam("CamOutro");
		outro.airlockUnanimatedRenderers = new Renderer[0];
		armCamera.gameObject.AddComponent<RepairOutroCutsceneAnimationEventsDistributor>().receiver = outro;

		MissionScreen<DummyCutScene>(root, "DummyCutScene").buttonStyle = MissionStyle();
		CameraAnimationCutScene cameraCutscene = MissionScreen<CameraAnimationCutScene>(root, "CameraAnimationCutScene");
		cameraCutscene.buttonStyle = MissionStyle();
		// Uses the main camera's Animation when one is present and adds one otherwise. The target
		// does not autoplay, and the 2 s fly-by clip is set beside it.
		cameraCutscene.target = camera.GetComponent<Animation>() ?? camera.gameObject.AddComponent<Animation>();
		cameraCutscene.target.playAutomatically = false;
		cameraCutscene.clip = new AnimationClip("Camera_FlyBy", 2f);

		// Phase 9 (they play in the phase 9 level, built by the first event that opens one): the Soyuz
		// intro, its pan on its camera and then Phase9; the outro, its docking, decoupling and final pans,
		// under the GO panel's ScreenRegisterer beside Phase9, whose target opens it
		SoyuzIntroCutscene soyuz = MissionScreen<SoyuzIntroCutscene>(root, "SoyuzIntroCutscene");
		soyuz.buttonStyle = MissionStyle();
		soyuz.station = new GameObject("SoyuzStation");
		soyuz.earthNode = new GameObject("SoyuzEarthNode").transform;
		soyuz.parentedCamScript = CutsceneCam("CamSoyuz");
		soyuz.pan = "Soyuz_Pan";
		soyuz.cutsceneAnimationComponent = CutsceneAnimation(soyuz.gameObject, null, soyuz.pan, 3f);
		soyuz.cutsceneAnimationComponent.playAutomatically = false;
		CutsceneEvents(soyuz.cutsceneAnimationComponent, "SetEarthPos");
		// The Phase 9 outro screen is placed under the root's GO child instead of directly under
		// the root.
		Phase9Outro outro9 = MissionScreen<Phase9Outro>(root.transform.Find("GO").gameObject, "Phase9Outro");
		outro9.buttonStyle = MissionStyle();
		// Each pan name gets a suffix to form four field names. For "dockingPan" that gives
		// dockingPanAnimationComponent, dockingPanAnimationString ("dockingPan_v001"),
		// dockingPanEarthTransform and dockingPanCamera, whose camera object is Cam_dockingPan.
		foreach (string pan in new[] { "dockingPan", "decopPan", "finalPan" })
		{
			string clip = pan + "_v001";
			Animation panAnimation = CutsceneAnimation(outro9.gameObject, pan, clip, 2f);
			panAnimation.playAutomatically = false;
			MissionSetField(outro9, pan + "AnimationComponent", panAnimation);
			MissionSetField(outro9, pan + "AnimationString", clip);
			MissionSetField(outro9, pan + "EarthTransform", new GameObject(pan + "Earth").transform);
			MissionSetField(outro9, pan + "Camera", CutsceneCam("Cam_" + pan));
		}
		GameObject hull = new GameObject("Phase9OutroShip");
		new GameObject("Hull", typeof(MeshRenderer)).transform.parent = hull.transform;
		MissionSetField(outro9, "RenderersRoot", hull);
		MissionSetField(outro9, "burnyMat", new Material(Shader.Find("FX/Burny")));
		MissionSetField(outro9, "explosion1FX", new GameObject("Explosion1FX"));
		MissionSetField(outro9, "flameTrailFX", new GameObject("FlameTrailFX"));
		MissionSetField(outro9, "explosion1Trans", new GameObject("Explosion1").transform);
		MissionSetField(outro9, "explosion2Trans", new GameObject("Explosion2").transform);
		// Keeps the handler registered so far. The wrapper first builds the phase when needed,
		// then passes every event on to it unchanged.
		System.Action<string[]> sendEvent = Commands["event"];
		Commands["event"] = args =>
		{
			// PHASE3, PHASE5 and PHASE9 drop their five-letter prefix, so PHASE5 gives "5".
			// SoyuzIntroCutscene and Phase9Outro map to "9", and any other event gives null.
			string stage = args[0] == "PHASE3" || args[0] == "PHASE5" || args[0] == "PHASE9" ? args[0].Substring(5) : args[0] == "SoyuzIntroCutscene" || args[0] == "Phase9Outro" ? "9" : null;
			// The phase is built only while no object named, for example, Phase9Config is found.
			// Building happens before the event is sent on.
			if (stage != null && GameObject.Find("Phase" + stage + "Config") == null)
				MissionConfig(stage);
			sendEvent(args);
		};

		// Phase_3_5_Cutscene (no screen): the death GUI prefab of Phase3/Phase5 plays the dead character's clip at the phase's camera target, time stopped
		foreach (string phase in new[] { "Phase3", "Phase5" })
		{
			// This creates the camera target that CutsceneWatch later searches for each phase.
			new GameObject(phase + "_game_camera_target");
			// The dead character is parked under the inactive holder, given a 2 s Astronaut_Death
			// animation on a Body child, and registered under its full name.
			GameObject dead = new GameObject(phase + "_dead_character/Astronaut_Death");
			dead.transform.parent = prefabs.transform;
			CutsceneAnimation(dead, "Body", "Astronaut_Death", 2f);
			Resources.Register(dead.name, dead);
		}
		// The player gets an FPSWalker only if it lacks one.
		if (player.GetComponent<FPSWalker>() == null) player.AddComponent<FPSWalker>();
		new GameObject("AudioSfxManager", typeof(AudioSfxManager));
		((GameObject)Resources.Load("Phase_Death_GUI")).AddComponent<Phase_3_5_DeathCutscene>();

		// The watch is created last, after every object it looks up already exists.
		new GameObject("CutsceneWatch").AddComponent<CutsceneWatch>();
	}

	/// <summary>What moves a rennie, and its idle display model AstroBoy_root/Astronaut_1, hidden until a cutscene shows it.</summary>
	static void CutsceneRennie(GameObject rennie, string idle)
	{
		// The idle model ends up at rennie/AstroBoy_root/Astronaut_1.
		rennie.AddComponent<AstronautMotionController>();
		GameObject model = new GameObject("Astronaut_1");
		model.transform.parent = new GameObject("AstroBoy_root").transform;
		// The model is first placed under the new AstroBoy_root, and then that root is moved under
		// the rennie.
		model.transform.parent.parent = rennie.transform;
		CutsceneAnimation(model, null, idle, 2f);
		// The model is deactivated after its animation is added, so it stays hidden until
		// something activates it.
		model.SetActive(false);
	}

	/// <summary>A cutscene camera: a camera script on its own object.</summary>
	static CameraParentedPosition CutsceneCam(string name)
	{
		CameraParentedPosition cam = new GameObject(name).AddComponent<CameraParentedPosition>();
		// This 60 degree field of view matches the destination FOV of the debris pan.
		cam.preferredFOV = 60f;
		return cam;
	}

	static CamCut CutsceneCut(string name)
	{
		// Each cut gets its own new camera object and lasts 2 s.
		return new CamCut { cam = CutsceneCam(name), activeTime = 2f };
	}

	/// <summary>An Animation on a child of parent (on parent itself when child is null): its clip, and other clips of that length.</summary>
	static Animation CutsceneAnimation(GameObject parent, string child, string clip, float length, params string[] others)
	{
		// The Animation goes on the parent itself unless a child name is given, in which case a
		// new child object holds it.
		GameObject go = parent;
		if (child != null)
		{
			go = new GameObject(child);
			go.transform.parent = parent.transform;
		}
		Animation animation = go.AddComponent<Animation>();
		animation.clip = new AnimationClip(clip, length);
		// The main clip is assigned and also added under its own name, so it sits in the same clip
		// set as the others, all of the given length.
		animation.AddClip(animation.clip, clip);
		foreach (string other in others)
			animation.AddClip(new AnimationClip(other, length), other);
		return animation;
	}

	/// <summary>Animation events on the clip, spread evenly over it in that order.</summary>
	static void CutsceneEvents(Animation animation, params string[] functions)
	{
		// n events split the clip into n+1 equal gaps, so no event falls at 0 or at the clip's
		// end. For example, three events on a 4 s clip land at 1, 2 and 3 s.
		for (int i = 0; i < functions.Length; i++)
			animation.clip.AddEvent(new AnimationEvent { functionName = functions[i], time = animation.clip.length * (i + 1) / (functions.Length + 1) });
	}

	/// <summary>Logs camera switches, screens opening, finishing and closing, time scale changes and the death GUIs in the scene.</summary>
	class CutsceneWatch : MonoBehaviour
	{
		/// <summary>
		/// These fields keep what the last frame saw: the camera, the time scale (starting at 1),
		/// the count of death GUIs, and the screens open or already logged as finished.
		/// </summary>
		CameraScript camera;
		float timeScale = 1f;
		int deathGuis;
		List<InterfaceScreen> open = new List<InterfaceScreen>();
		List<InterfaceScreen> finished = new List<InterfaceScreen>();

		void LateUpdate()
		{
			// InputManager.Instance and its camera control are read every frame without a null
			// check.
			CameraScript now = InputManager.Instance.cameraControl.CurrentCameraScript;
			if (now != camera)
				Debug.Log("camera: " + (now != null ? now.name : "none"));
			camera = now;
			if (Time.timeScale != timeScale)
				Debug.Log("time scale: " + Time.timeScale);
			timeScale = Time.timeScale;
			// This scans the whole scene every frame to count the death GUI components.
			int deaths = FindObjectsOfType<Phase_3_5_DeathCutscene>().Length;
			if (deaths != deathGuis)
				Debug.Log("death GUIs: " + deaths);
			// Only when the count rises are the camera targets checked. Each one that has children
			// logs its last child.
			if (deaths > deathGuis)
				foreach (string phase in new[] { "Phase3", "Phase5" })
				{
					// This lookup relies on the Phase3 and Phase5 camera targets made during setup
					// still existing.
					Transform target = GameObject.Find(phase + "_game_camera_target").transform;
					if (target.childCount > 0) Debug.Log("dead character at " + target.name + ": " + target.GetChild(target.childCount - 1).name);
				}
			deathGuis = deaths;
			List<InterfaceScreen> active = InterfaceScreen.activeScreens;
			foreach (InterfaceScreen screen in active)
				if (!open.Contains(screen)) { Debug.Log("opened: " + screen.name); finished.Remove(screen); }
			// Newly active screens are appended here, so the finished check below also covers
			// screens opened this frame.
			open.AddRange(active.FindAll(s => !open.Contains(s)));
			foreach (InterfaceScreen screen in open)
				if (screen.hasFinished && !finished.Contains(screen)) { Debug.Log("finished: " + screen.name); finished.Add(screen); }
			// A screen that was open but is no longer active is logged as closed. Screens added
			// this frame are all active, so they never show up here.
			foreach (InterfaceScreen screen in open)
				if (!active.Contains(screen)) Debug.Log("closed: " + screen.name);
			// open becomes a copy of the active list, so later changes to activeScreens don't
			// alter what this frame saw.
			open = new List<InterfaceScreen>(active);
		}
	}
}
