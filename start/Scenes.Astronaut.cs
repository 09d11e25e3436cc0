using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The astronaut and the cameras of the mission scene: "Player" (tag "Player") with its rigidbody,
/// collider, input controller and the three input sources (keys on; touch buttons and stick off: their
/// HUD rectangles, and the controls with their displays under the camera), the animation controller with the "Stabilize_BreakOff" clip, the camera switcher
/// and the first / third person camera spots; the main camera "Camera" with CameraControl and a
/// CameraShaker; the settings pages; an obstacle to bump into at (6, 0, 0); the small behaviours (followers,
/// MouseLock, Letterbox, BobGraphic, Rotate, ExtraRotator, ShrinkOnProximity, a Cable tether). The mission
/// (Mission_Mission) adds its parts to "Player".
/// </summary>
public static partial class Scenes
{
	/// <summary>Length of the astronaut's "Stabilize_BreakOff" clip, in seconds.</summary>
	public const float StabilizeClipLength = 1.5f;

	static partial void Mission_Astronaut()
	{
		// --- the HUD rectangles of the touch controls (GUI coordinates of a 1024 x 768 screen)
		AstronautHud(GUILink_hud.controls_left, 40, 216, 512, 512);
		AstronautHud(GUILink_hud.controls_left_left, 40, 598, 60, 60);
		AstronautHud(GUILink_hud.controls_left_right, 180, 598, 60, 60);
		AstronautHud(GUILink_hud.controls_left_up, 110, 528, 60, 60);
		AstronautHud(GUILink_hud.controls_left_down, 110, 668, 60, 60);
		AstronautHud(GUILink_hud.controls_left_top, 110, 458, 60, 60);
		AstronautHud(GUILink_hud.controls_right_left, 784, 598, 60, 60);
		AstronautHud(GUILink_hud.controls_right_right, 924, 598, 60, 60);
		AstronautHud(GUILink_hud.controls_right_up, 854, 528, 60, 60);
		AstronautHud(GUILink_hud.controls_right_down, 854, 668, 60, 60);
		AstronautHud(GUILink_hud.controls_right_top, 854, 458, 60, 60);

		// The main camera comes first: the touch controls are on it, a HUD facing the view.
		GameObject cameraObject = new GameObject("Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.SetActive(false);
		GameObject hud = new GameObject("TouchControls");
		hud.transform.parent = cameraObject.transform;

		// --- the astronaut (components set up while inactive, as a scene file holds them)
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.SetActive(false);
		Rigidbody body = player.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.drag = 0.1f;
		body.angularDrag = 2f;
		body.maxAngularVelocity = 1f;
		player.AddComponent<CapsuleCollider>();
		new GameObject("Astronaut").transform.parent = player.transform;

		KeyboardController keyboard = player.AddComponent<KeyboardController>();
		ButtonController buttons = player.AddComponent<ButtonController>();
		buttons.leftLeftButton = AstronautButton(hud, GUILink_hud.controls_left_left);
		buttons.leftRightButton = AstronautButton(hud, GUILink_hud.controls_left_right);
		buttons.leftUpButton = AstronautButton(hud, GUILink_hud.controls_left_up);
		buttons.leftDownButton = AstronautButton(hud, GUILink_hud.controls_left_down);
		buttons.rightLeftButton = AstronautButton(hud, GUILink_hud.controls_right_left);
		buttons.rightRightButton = AstronautButton(hud, GUILink_hud.controls_right_right);
		buttons.rightUpButton = AstronautButton(hud, GUILink_hud.controls_right_up);
		buttons.rightDownButton = AstronautButton(hud, GUILink_hud.controls_right_down);
		buttons.accelerateButton = AstronautButton(hud, GUILink_hud.controls_right_top);
		buttons.deccelerateButton = AstronautButton(hud, GUILink_hud.controls_left_top);
		buttons.enabled = false;
		JoystickController joystick = player.AddComponent<JoystickController>();
		GameObject stick = new GameObject("LeftStick");
		stick.transform.parent = hud.transform;
		joystick.leftStick = stick.AddComponent<VirtualJoystick>();
		joystick.leftStick.rectangleId = GUILink_hud.controls_left;
		joystick.leftStickDisplay = AstronautDisplay(stick, joystick.leftStick);
		joystick.rightLeftButton = buttons.rightLeftButton;
		joystick.rightRightButton = buttons.rightRightButton;
		joystick.rightUpButton = buttons.rightUpButton;
		joystick.rightDownButton = buttons.rightDownButton;
		joystick.rightLeftButtonDisplay = AstronautDisplay(buttons.rightLeftButton);
		joystick.rightRightButtonDisplay = AstronautDisplay(buttons.rightRightButton);
		joystick.rightUpButtonDisplay = AstronautDisplay(buttons.rightUpButton);
		joystick.rightDownButtonDisplay = AstronautDisplay(buttons.rightDownButton);
		joystick.enabled = false;

		AstronautInputController input = player.AddComponent<AstronautInputController>();
		input.keyboard = keyboard;
		input.buttons = buttons;
		input.joystick = joystick;
		input.axisDamp = new float[] { 5, 5, 5, 5, 5, 5 };
		input.axis = new[] { AstronautInputController.InputTarget.TranslationRight, AstronautInputController.InputTarget.TranslationUp, AstronautInputController.InputTarget.TranslationForward,
			AstronautInputController.InputTarget.RotationPitch, AstronautInputController.InputTarget.RotationYaw, AstronautInputController.InputTarget.RotationRoll };
		input.playerUI = player.AddComponent<PlayerUI>();

		Animation animation = player.AddComponent<Animation>();
		animation.AddClip(new AnimationClip("Stabilize_BreakOff", StabilizeClipLength), "Stabilize_BreakOff");
		animation.playAutomatically = false;
		player.AddComponent<AstronautAnimationController>();

		// --- the camera spots: the helmet (first person) and a chase spot (third person) that eases
		// after the astronaut's body
		GameObject helmet = new GameObject("HelmetCamera");
		helmet.transform.parent = player.transform;
		helmet.transform.localPosition = new Vector3(0, 0.6f, 0.2f);
		CameraParentedPosition firstPerson = helmet.AddComponent<CameraParentedPosition>();
		firstPerson.preferredFOV = 70f;
		GameObject chase = new GameObject("ChaseRig");
		chase.transform.parent = player.transform;
		chase.SetActive(false);
		Rigidbody chaseBody = chase.AddComponent<Rigidbody>();
		chaseBody.isKinematic = true;
		chaseBody.useGravity = false;
		AstronautCamera chaseCamera = chase.AddComponent<AstronautCamera>();
		chaseCamera.positionDamping = 10f;
		chaseCamera.rotationDamping = 2f;
		chaseCamera.positionCurve = AnimationCurve.Linear(0, 10f, 1, 20f);
		chaseCamera.rotationCurve = AnimationCurve.Linear(0, 0.2f, 1, 0.5f);
		GameObject spot = new GameObject("ThirdPersonCamera");
		spot.transform.parent = chase.transform;
		spot.transform.localPosition = new Vector3(0, 1.5f, -5f);
		CameraLerpedParentedPosition thirdPerson = spot.AddComponent<CameraLerpedParentedPosition>();
		chase.SetActive(true);

		CameraSwitcher switcher = player.AddComponent<CameraSwitcher>();
		switcher.FirstPersonCameraScript = firstPerson;
		switcher.ThirdPersonCameraScript = thirdPerson;
		GameObject helmetModel = new GameObject("HelmetModel");
		helmetModel.transform.parent = helmet.transform;
		switcher.FirstPersonCameraModels = new[] { helmetModel };
		switcher.ThirdPersonCameraModels = new GameObject[0];
		switcher.firstPersonCameraObject = helmet;

		FollowTransform light = new GameObject("SuitLight").AddComponent<FollowTransform>();
		light.At(player.transform);
		player.SetActive(true);

		// --- the main camera: CameraControl places it from the current script, the shaker adds to it
		Camera camera = cameraObject.AddComponent<Camera>();
		CameraShaker shaker = cameraObject.AddComponent<CameraShaker>();
		shaker.shocks = 4;
		CameraControl control = cameraObject.AddComponent<CameraControl>();
		control.mainCamera = camera;
		control.layers = new System.Collections.Generic.List<CameraLayer>();
		control.updateAutomatically = true;
		control.defaultAdditiveScript = shaker;
		control.mainScript = thirdPerson;
		cameraObject.AddComponent<Letterbox>();
		cameraObject.SetActive(true);

		InputManager inputManager = new GameObject("InputManager").AddComponent<InputManager>();
		inputManager.myFollowers.Add(light);
		new GameObject("MouseLock").AddComponent<MouseLock>();
		if (UnityEngine.Object.FindObjectOfType<SettingsManager>() == null)
			SettingsPages();

		// --- what is there to bump into, and the small props
		GameObject obstacle = new GameObject("Obstacle");
		obstacle.transform.position = new Vector3(6, 0, 0);
		obstacle.AddComponent<BoxCollider>();
		Rigidbody obstacleBody = obstacle.AddComponent<Rigidbody>();
		obstacleBody.isKinematic = true;
		obstacleBody.useGravity = false;
		GameObject beacon = new GameObject("Beacon");
		beacon.transform.position = new Vector3(0, 3, 10);
		beacon.AddComponent<Rotate>().Y_Rot = 45f;
		GameObject beaconLight = new GameObject("BeaconLight");
		beaconLight.transform.parent = beacon.transform;
		beaconLight.AddComponent<ExtraRotator>();
		beaconLight.AddComponent<ShrinkOnProximity>();
		GameObject tether = new GameObject("Tether", typeof(LineRenderer));
		tether.renderer.sharedMaterial = new Material(Shader.Find("Tethers/Cable"));
		tether.AddComponent<Cable>().transforms = new System.Collections.Generic.List<Transform> { player.transform, beacon.transform, obstacle.transform };
		BobGraphic bob = beacon.AddComponent<BobGraphic>();
		bob.graphic = beaconLight.transform;
		bob.bobSpeed = 20f;
		bob.amplitude = 0.5f;
		SingleFollower marker = new GameObject("PlayerMarker").AddComponent<LateSingleFollower>();
		marker.translate = true;
		marker.Follow(player.transform);

		Commands["pose"] = args => Console.WriteLine(AstronautPose());
		Commands["props"] = args => Console.WriteLine(AstronautProps());
		Commands["view"] = args => AstronautView(args.Length > 0 && args[0] == "first" ? 1 : 0);
		Commands["control"] = args => AstronautControl(args.Length > 0 ? args[0] : "buttons");
		Commands["shake"] = args => UnityEngine.Object.FindObjectOfType<CameraShaker>().Shake(args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 1f);
		Commands["slowmo"] = args => AstronautSlowMotion(args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 1f);
		Commands["letterbox"] = args =>
		{
			Letterbox box = UnityEngine.Object.FindObjectOfType<Letterbox>();
			float seconds = args.Length > 0 && args[args.Length - 1] != "off" ? float.Parse(args[args.Length - 1], CultureInfo.InvariantCulture) : Letterbox.DURATION;
			if (args.Length > 0 && args[0] == "off") box.Hide(seconds); else box.Show(seconds);
		};
	}

	/// <summary>The astronaut's position, rotation and speed, and where the main camera is and looks.</summary>
	public static string AstronautPose()
	{
		Transform player = GameObject.Find("Player").transform;
		Transform camera = Camera.main.transform;
		CameraControl control = camera.GetComponent<CameraControl>();
		return string.Format(CultureInfo.InvariantCulture, "astronaut at ({0:0.00}, {1:0.00}, {2:0.00}) rotation ({3:0.0}, {4:0.0}, {5:0.0}) speed {6:0.00}; camera at ({7:0.00}, {8:0.00}, {9:0.00}) looking ({10:0.00}, {11:0.00}, {12:0.00}) by {13} ({14}); input {15}",
			player.position.x, player.position.y, player.position.z, player.eulerAngles.x, player.eulerAngles.y, player.eulerAngles.z,
			player.GetComponent<Rigidbody>().velocity.magnitude, camera.position.x, camera.position.y, camera.position.z,
			camera.forward.x, camera.forward.y, camera.forward.z, control.CurrentCameraScript != null ? control.CurrentCameraScript.name : "none",
			control.currentCameraMode, player.GetComponent<AstronautInputController>().enabled ? "on" : "off");
	}

	/// <summary>The spin (degrees) and scale of the beacon's light, and the vertices of the tether.</summary>
	public static string AstronautProps()
	{
		Transform light = GameObject.Find("BeaconLight").transform;
		LineRenderer tether = GameObject.Find("Tether").GetComponent<LineRenderer>();
		string vertices = "";
		for (int i = 0; i < tether.positionCount; i++)
			vertices += string.Format(CultureInfo.InvariantCulture, " ({0:0.0}, {1:0.0}, {2:0.0})", tether.GetPosition(i).x, tether.GetPosition(i).y, tether.GetPosition(i).z);
		return string.Format(CultureInfo.InvariantCulture, "beacon light spun {0:0.0} degrees, scale {1:0.00}; tether {2} vertices:{3}",
			Quaternion.Angle(Quaternion.identity, light.localRotation), light.localScale.x, tether.positionCount, vertices);
	}

	/// <summary>
	/// The user's view change (0 third person, 1 first person): the video settings page is opened, its
	/// button of that view clicked and the page closed. The page raises CameraViewChanged; an active
	/// camera switcher (a mission phase activates it) follows.
	/// </summary>
	public static void AstronautView(int view)
	{
		SettingsManager settings = SettingsManager.Default;
		settings.enabled = true;
		settings.SwitchTo<VideoSettingsScreen>();
		PlayerLoop.RunFrames(1);
		GUIRecorder.Click(Localization.Get(view != 0 ? "firstPerson" : "thirdPerson"));
		PlayerLoop.RunFrames(1);
		settings.enabled = false;
	}

	/// <summary>
	/// Switches the astronaut's input source to the touch buttons or the joysticks through the controller's
	/// SetControlMode (the keyboard goes off), with the touch HUD displays of that source shown.
	/// </summary>
	public static void AstronautControl(string mode)
	{
		AstronautInputController input = GameObject.Find("Player").GetComponent<AstronautInputController>();
		input.SetControlMode(mode == "joysticks" ? AstronautInputController.ControlMode.JOYSTICKS : AstronautInputController.ControlMode.BUTTONS);
		foreach (VirtualButtonDisplay display in Camera.main.GetComponentsInChildren<VirtualButtonDisplay>(true))
			display.enabled = true;
		Camera.main.GetComponentInChildren<VirtualJoystickDisplay>(true).enabled = mode == "joysticks";
	}

	/// <summary>Slows game time through the TimeManager (1 takes the slow motion off).</summary>
	public static void AstronautSlowMotion(float factor)
	{
		MouseLock owner = UnityEngine.Object.FindObjectOfType<MouseLock>();
		if (factor == 1f)
			TimeManager.RemoveTimeModifier(owner);
		else
			TimeManager.AddTimeModifier(owner, factor);
		Debug.Log("time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
	}

	static void AstronautHud(GUILink_hud id, float x, float y, float width, float height)
	{
		GUILinkExtensions.hudRects[id] = new Rect(x, y, width, height);
	}

	static VirtualButton AstronautButton(GameObject hud, GUILink_hud id)
	{
		GameObject go = new GameObject(id.ToString());
		go.transform.parent = hud.transform;
		VirtualButton button = go.AddComponent<VirtualButton>();
		button.elementId = id;
		VirtualButtonDisplay display = go.AddComponent<VirtualButtonDisplay>();
		display.button = button;
		display.rectangleId = id;
		display.normalTexture = new Texture2D(8, 8);
		display.pressedTexture = new Texture2D(8, 8);
		display.enabled = false;
		return button;
	}

	static VirtualButtonDisplay AstronautDisplay(VirtualButton button)
	{
		return button.GetComponent<VirtualButtonDisplay>();
	}

	static VirtualJoystickDisplay AstronautDisplay(GameObject stick, VirtualJoystick joystick)
	{
		VirtualJoystickDisplay display = stick.AddComponent<VirtualJoystickDisplay>();
		display.joystick = joystick;
		display.rectangleId = GUILink_hud.controls_left;
		display.backgroundTexture = new Texture2D(8, 8);
		display.thumbTexture = new Texture2D(8, 8);
		display.backgroundAlpha = 0.5f;
		display.thumbAlpha = 1f;
		display.thumbSize = 0.3f;
		display.enabled = false;
		return display;
	}
}
