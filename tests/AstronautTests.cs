/*
 * Drives the mission scene's astronaut through the test host. Each test loads or resets a scene,
 * then feeds keys, touches or direct component calls. It advances the simulated player loop by a
 * time or a number of steps. Then it reads transforms, rigidbodies, recorded GUI controls or
 * static settings. The Player and InputOf helpers look the player up again on every call, so they
 * stay valid after each TestHost.Load. Tests that change static settings, such as the axis mode or
 * the sensitivity factor, put them back in a finally block, because those values outlive the
 * loaded scene.
 */
using UnityEngine;
using Xunit;

/// <summary>Astronaut control, cameras and the small behaviours in the mission scene.</summary>
public class AstronautTests
{
	/// <summary>
	/// The player is looked up by name on each access rather than cached, so it belongs to
	/// whichever scene was loaded last.
	/// </summary>
	static GameObject Player { get { return GameObject.Find("Player"); } }
	static AstronautInputController InputOf(GameObject player) { return player.GetComponent<AstronautInputController>(); }

	[Fact]
	public void HeldKeysFlyTheAstronaut()
	{
		TestHost.Load("mission");
		Transform player = Player.transform;
		Vector3 start = player.position;
		// W and the right arrow are held together for one simulated second, so forward thrust and
		// a right turn come from the same run.
		Input.SetKey(KeyCode.W, true);
		Input.SetKey(KeyCode.RightArrow, true);
		PlayerLoop.Run(1f);
		Input.SetKey(KeyCode.W, false);
		Input.SetKey(KeyCode.RightArrow, false);

		// No loop step runs between releasing the keys and this check, so it still reads the
		// pressed state of the last simulated frame.
		Assert.True(InputOf(Player).isPositiveTargetPressed(AstronautInputController.InputTarget.LinearMovement));
		Vector3 moved = player.position - start;
		Assert.True(moved.magnitude > 0.05f, "moved " + moved);
		Assert.True(Vector3.Dot(Player.GetComponent<Rigidbody>().velocity, player.forward) > 0.2f);
		// The bounds accept a yaw between 5 and 180 degrees; eulerAngles.y wraps into 0 to 360, so
		// a turn to the left from zero would read near 360 and fail.
		Assert.True(player.eulerAngles.y > 5f && player.eulerAngles.y < 180f, "yaw " + player.eulerAngles.y);
	}

	[Fact]
	public void TouchButtonsAndStickFillTheirAxes()
	{
		TestHost.Load("mission");
		AstronautInputController input = InputOf(Player);
		Scenes.AstronautControl("buttons");
		Rect accelerate = GUILink_hud.controls_right_top.SuggestRect();
		// SuggestRect is in GUI space, where y grows downward, while touch positions grow upward,
		// so the centre's y is flipped against Screen.height.
		Input.SetTouches(new Touch(0, new Vector2(accelerate.center.x, Screen.height - accelerate.center.y), TouchPhase.Began));
		PlayerLoop.Run(0.1f);
		// In the buttons layout, the top-right button is expected to write a full 1 into axis
		// index 2 of the button input.
		Assert.Equal(1f, input.buttons.input[2]);
		Assert.True(input.isPositiveTargetPressed(AstronautInputController.InputTarget.TranslationForward));

		// Switching to the joystick layout keeps the same controller; the right-hand pad is
		// expected to feed axis index 2 as well, now on the joystick input.
		Scenes.AstronautControl("joysticks");
		Rect right = GUILink_hud.controls_right_right.SuggestRect();
		Input.SetTouches(new Touch(0, new Vector2(right.center.x, Screen.height - right.center.y), TouchPhase.Began));
		PlayerLoop.Run(0.1f);
		Assert.Equal(1f, input.joystick.input[2]);

		// Clearing all touches first releases touch 0, so the stick part starts with only finger 1
		// down.
		Input.SetTouches();
		Rect stick = GUILink_hud.controls_left.SuggestRect();
		Vector2 centre = new Vector2(stick.center.x, Screen.height - stick.center.y);
		Input.SetTouches(new Touch(1, centre, TouchPhase.Began));
		// One step with the finger at the pad's centre records the thumb's resting rect before the
		// finger moves.
		PlayerLoop.Step();
		Rect rest = Thumb(stick);
		// Moving 1000 pixels up, far past the pad, should saturate the vertical axis at -1 and
		// leave the sideways axis at 0.
		Input.SetTouches(new Touch(1, centre + new Vector2(0, 1000), TouchPhase.Moved));
		PlayerLoop.Run(0.1f);
		Assert.Equal(-1f, input.joystick.input[3]);
		Assert.Equal(0f, input.joystick.input[1]);
		// The thumb follows the finger up and stays in its pad.
		Rect thumb = Thumb(stick);
		Assert.True(thumb.y < rest.y && thumb.xMin >= stick.xMin && thumb.yMin >= stick.yMin && thumb.xMax <= stick.xMax && thumb.yMax <= stick.yMax, thumb + " in " + stick);
	}

	/// <summary>The stick's thumb: drawn right after its pad.</summary>
	static Rect Thumb(Rect pad)
	{
		// Scans the controls recorded in the last GUI frame for the one whose rect equals the pad,
		// and returns the rect of the control drawn right after it. It relies on the pad having
		// been drawn in that frame, followed by its thumb.
		for (int i = 0; ; i++)
			if (GUIRecorder.lastFrame[i].rect == pad) return GUIRecorder.lastFrame[i + 1].rect;
	}

	[Fact]
	public void SensitivityScalesAndInvertedModeFlipsThePitch()
	{
		try
		{
			// Three runs, each from a fresh load: index 0 is normal mode at sensitivity 15, index
			// 1 is inverted at 15, and index 2 is normal at 0.
			float[] spin = new float[3];
			for (int i = 0; i < 3; i++)
			{
				TestHost.Load("mission");
				AstronautInputController.axisMode = i == 1 ? AstronautInputController.AxisMode.INVERTED : AstronautInputController.AxisMode.NORMAL;
				AstronautInputController.SensitivityFactor = i == 2 ? 0f : 15f;
				Input.SetKey(KeyCode.DownArrow, true);
				PlayerLoop.Run(0.3f);
				Input.SetKey(KeyCode.DownArrow, false);
				// Angular velocity about x is read right after 0.3 s of holding the down arrow, so
				// every run measures the same input time.
				spin[i] = Player.GetComponent<Rigidbody>().angularVelocity.x;
			}
			Assert.True(spin[0] < -0.1f, "normal " + spin[0]);
			// Inverted mode must give the exact opposite pitch rate, compared to three decimal
			// places, not just the other sign.
			Assert.Equal(-spin[0], spin[1], 3);
			// A sensitivity of 0 is expected to scale the pitch input down to no rotation at all.
			Assert.Equal(0f, spin[2]);
		}
		finally
		{
			// axisMode and SensitivityFactor are static, so they survive TestHost.Load and are
			// restored here even when an assert fails.
			AstronautInputController.axisMode = AstronautInputController.AxisMode.NORMAL;
			AstronautInputController.SensitivityFactor = 15f;
		}
	}

	[Fact]
	public void DisableIsCountedPerRequest()
	{
		TestHost.Load("mission");
		AstronautInputController input = InputOf(Player);
		// Two existing components of the player serve as distinct requesters; the requests are
		// keyed by the MonoBehaviour passed in.
		MonoBehaviour a = Player.GetComponent<AstronautAnimationController>(), b = Player.GetComponent<CameraSwitcher>();
		// Three disable requests in all: a twice and b once. Enabling a and b once each leaves a's
		// second request, so the controller stays off. A second enable from a clears the last
		// request.
		input.RequestDisable(a);
		input.RequestDisable(a);
		input.RequestDisable(b);
		input.RequestEnable(a);
		input.RequestEnable(b);
		Assert.False(input.enabled);
		input.RequestEnable(a);
		Assert.True(input.enabled);
	}

	[Fact]
	public void SteeringAidDampsSidewaysDriftOnlyWhileMovingForward()
	{
		TestHost.Load("mission");
		Scenes.AstronautControl("buttons");
		PlayerLoop.Step();
		Rigidbody body = Player.GetComponent<Rigidbody>();
		// Spin and heading are zeroed so the body's forward is +z, which splits the velocity
		// exactly into a forward part and a sideways part.
		body.angularVelocity = Vector3.zero;
		Player.transform.rotation = Quaternion.identity;
		// Velocity (1,0,1) is 1 forward and 1 sideways. After one step the sideways x is expected
		// to fall to about 0.1, while the forward z stays near 1.
		body.velocity = new Vector3(1, 0, 1);
		PlayerLoop.Step();
		Assert.InRange(body.velocity.x, 0.05f, 0.15f);
		Assert.InRange(body.velocity.z, 0.9f, 1.01f);

		// With z = -1 the astronaut moves backward, and the sideways part is expected to stay
		// above 0.9, so the aid does not act.
		body.velocity = new Vector3(1, 0, -1);
		PlayerLoop.Step();
		Assert.True(body.velocity.x > 0.9f);
	}

	[Fact]
	public void BumpPlaysStabilizeWithInputOff()
	{
		TestHost.Load("mission");
		// Placing the player on the obstacle triggers the bump within the next 0.1 s.
		Player.transform.position = GameObject.Find("Obstacle").transform.position;
		PlayerLoop.Run(0.1f);
		Animation animation = Player.GetComponent<Animation>();
		Assert.True(animation.IsPlaying("Stabilize_BreakOff"));
		Assert.False(InputOf(Player).enabled);

		// By 1.4 s after the bump, the input is expected to be back on.
		PlayerLoop.Run(1.3f);
		Assert.True(InputOf(Player).enabled);
		Player.transform.position = new Vector3(0, 50, 0);
		// After moving clear of the obstacle and waiting one full stabilize clip length, the
		// clip's speed is expected to be -1, that is, set to play in reverse.
		PlayerLoop.Run(Scenes.StabilizeClipLength);
		Assert.Equal(-1f, animation["Stabilize_BreakOff"].speed);
	}

	[Fact]
	public void AnimationPropertiesApplyTheirEntriesOnAwake_SpeedMultipliedByName_CopyKeepsMixing()
	{
		TestHost.Reset();
		GameObject animated = new GameObject("animated");
		// The object is inactive while its components are added, so AnimationProperties does not
		// wake until SetActive(true), by which time propertyList is filled.
		animated.SetActive(false);
		Animation animation = animated.AddComponent<Animation>();
		animation.AddClip(new AnimationClip("walk", 1f), "walk");
		AnimationProperties props = animated.AddComponent<AnimationProperties>();
		// _anim is set only while the entry is built and is cleared before activation, so the
		// wake-up pass runs with _anim null.
		props._anim = animation;
		AnimationEntry walk = new AnimationEntry(props, "walk") { addMixing = true };
		props._anim = null;
		props.propertyList = new System.Collections.Generic.List<AnimationEntry> { walk };
		animated.SetActive(true);
		// MultiplyAnimSpeed by name is expected to set the clip's speed to the factor times the
		// entry's own speed, here 2 × walk.speed.
		props.MultiplyAnimSpeed(2f, "walk");
		Assert.Equal(2f * walk.speed, animation["walk"].speed);
		// The AnimationEntry copy constructor is expected to carry addMixing over.
		Assert.True(new AnimationEntry(walk, props).addMixing);
	}

	[Fact]
	public void BumpStopsTheInputButKeepsTheAxisMode()
	{
		TestHost.Load("mission");
		AstronautInputController input = InputOf(Player);
		Rigidbody body = Player.GetComponent<Rigidbody>();
		try
		{
			AstronautInputController.axisMode = AstronautInputController.AxisMode.INVERTED;
			Input.SetKey(KeyCode.W, true);
			PlayerLoop.Run(0.5f);
			// Velocity is cleared just before the bump, so the check that follows sees only what
			// the collision handler leaves behind.
			body.velocity = Vector3.zero;
			// SendMessage runs the handler at once with an empty Collision, so no physics step is
			// needed.
			Player.SendMessage("OnCollisionEnter", new Collision());
			Input.SetKey(KeyCode.W, false);
			Assert.Equal(Vector3.zero, body.velocity);
			Assert.False(input.enabled);
			// Every entry of the input array is expected to be cleared, not only the forward axis
			// that W drove.
			Assert.All(input.input, axis => Assert.Equal(0f, axis));
			// The bump must not reset the static axis mode chosen before it.
			Assert.Equal(AstronautInputController.AxisMode.INVERTED, AstronautInputController.axisMode);
		}
		finally
		{
			AstronautInputController.axisMode = AstronautInputController.AxisMode.NORMAL;
		}
	}

	[Fact]
	public void CameraFollowsTheViewChosenInTheSettings()
	{
		TestHost.Load("mission");
		// After 0.2 s the third-person script is current, and the main camera is expected within
		// 0.5 units of the chase camera.
		PlayerLoop.Run(0.2f);
		CameraControl control = Camera.main.GetComponent<CameraControl>();
		Transform chase = GameObject.Find("ThirdPersonCamera").transform;
		Assert.Equal("ThirdPersonCamera", control.CurrentCameraScript.name);
		Assert.True(Vector3.Distance(Camera.main.transform.position, chase.position) < 0.5f);

		// With AstronautView(1), the helmet camera is expected to sit exactly at the helmet, with
		// a 70 degree field of view and the third-person script off.
		Player.GetComponent<CameraSwitcher>().ActivateCamera();
		Scenes.AstronautView(1);
		PlayerLoop.Step();
		Transform helmet = GameObject.Find("HelmetCamera").transform;
		Assert.Equal(CameraControl.CameraMode.HelmetCam, control.currentCameraMode);
		Assert.True(Vector3.Distance(Camera.main.transform.position, helmet.position) < 0.01f);
		Assert.Equal(70f, Camera.main.fieldOfView);
		Assert.False(GameObject.Find("Player").GetComponent<CameraSwitcher>().ThirdPersonCameraScript.enabled);

		// Shake(1f) is expected to move the camera more than 0.01 off the helmet point within 0.05
		// s.
		Camera.main.GetComponent<CameraShaker>().Shake(1f);
		PlayerLoop.Run(0.05f);
		Assert.True(Vector3.Distance(Camera.main.transform.position, helmet.position) > 0.01f);

		Scenes.AstronautView(0);
		PlayerLoop.Run(0.5f);
		Assert.Equal("ThirdPersonCamera", control.CurrentCameraScript.name);

		// A forced view (the Phase 2 cutscene's SwitchToFPS) wins over the setting.
		Player.GetComponent<CharacterStateManager>().SwitchToFPS();
		Assert.Equal(CameraControl.CameraMode.HelmetCam, control.currentCameraMode);

		// A cut switched to over a duration is blended in by the layer.
		CameraFixedPosition cut = new GameObject("CutCam").AddComponent<CameraFixedPosition>();
		// The cut camera sits at height 20. Halfway through a 1 s switch, the main camera's y is
		// expected between 5 and 15, so it is neither at the start nor at the cut.
		cut.position = new Vector3(0, 20, 0);
		control.AddCamera(new CamCut { cam = cut });
		control.SwitchToCamera("CutCam", 1f);
		PlayerLoop.Run(0.5f);
		Assert.InRange(Camera.main.transform.position.y, 5f, 15f);
	}

	[Fact]
	public void SavedFirstPersonViewIsUsedInTheMission()
	{
		try
		{
			TestHost.Reset();
			// The prefs are reset and the first-person view (1) is saved before the scene loads,
			// so the mission finds it at start-up.
			EncryptedPrefs.SetData("");
			EncryptedPrefs.Set("cameraView", 1);
			Scenes.Load("mission");
			PlayerLoop.Run(0.2f);
			// The PHASE5 event goes through Scenes.Commands; the phase is expected to open in the
			// helmet camera because of the saved setting.
			Scenes.Commands["event"](new[] { "PHASE5" });
			PlayerLoop.Run(0.5f);
			Assert.Equal(CameraControl.CameraMode.HelmetCam, Camera.main.GetComponent<CameraControl>().currentCameraMode);
		}
		finally
		{
			// Repeats the opening SetData call whether or not the asserts pass, so the saved view
			// is not left for later tests.
			EncryptedPrefs.SetData("");
		}
	}

	[Fact]
	public void ChaseRigAddsItsHeightOffsetOnce()
	{
		TestHost.Load("mission");
		// Two seconds lets the chase rig settle before it is toggled.
		PlayerLoop.Run(2f);
		GameObject rig = GameObject.Find("ChaseRig");
		// Deactivating and reactivating runs the rig's enable path a second time. After one frame
		// of thrust, its local position is expected to stay within 0.01 of zero.
		rig.SetActive(false);
		rig.SetActive(true);
		Input.SetKey(KeyCode.W, true);
		PlayerLoop.Step();
		Input.SetKey(KeyCode.W, false);
		Assert.True(rig.transform.localPosition.magnitude < 0.01f, "rig at " + rig.transform.localPosition);
	}

	[Fact]
	public void LayerCrossfadesBetweenScripts()
	{
		TestHost.Reset();
		GameObject root = new GameObject("Cams");
		CameraFixedPosition from = new GameObject("From").AddComponent<CameraFixedPosition>();
		CameraFixedPosition to = new GameObject("To").AddComponent<CameraFixedPosition>();
		to.position = new Vector3(8, 0, 0);
		// MouseLock is added only as a MonoBehaviour that can run the layer's coroutines.
		MonoBehaviour runner = root.AddComponent<MouseLock>();
		CameraLayer layer = new CameraLayer(runner, 0);
		// The first transition, to 'from', takes 0 s. The second, to 'to' at (8,0,0), takes 1 s
		// and is linear, so after 0.5 s x should be near the midpoint 4 (3 to 5 accepted) and the
		// layer should still be fading.
		runner.StartCoroutine(layer.ChangeTransition(from, 0, true, EasingType.Linear));
		runner.StartCoroutine(layer.ChangeTransition(to, 1f, true, EasingType.Linear));
		PlayerLoop.Run(0.5f);
		Vector3 pos = Vector3.zero, fwd = Vector3.forward, up = Vector3.up;
		float fov = 60;
		layer.GetPositionAndLookVector(ref pos, ref fwd, ref up, ref fov);
		Assert.InRange(pos.x, 3f, 5f);
		Assert.True(layer.fading);
	}

	[Fact]
	public void HomeInWhenCloseTurnsToThePlayer()
	{
		TestHost.Reset();
		// A bare object named and tagged Player at the origin is the only target.
		new GameObject("Player").tag = "Player";
		HomeInWhenClose homer = new GameObject("Homer").AddComponent<HomeInWhenClose>();
		homer.transform.position = new Vector3(10, 0, 0);
		// Both private fields are set to 20 by reflection. The homer at (10,0,0) is within 20 of
		// the player, so after one second its forward should point along -x.
		foreach (string field in new[] { "activationDistance", "homeinSpeed" })
			typeof(HomeInWhenClose).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(homer, 20f);
		PlayerLoop.Run(1f);
		Assert.True(Vector3.Angle(homer.transform.forward, Vector3.left) < 5f, "forward " + homer.transform.forward);
	}

	[Fact]
	public void CameraPotentialTracesTheLevelMapWithoutChangingIt()
	{
		TestHost.Reset();
		LevelMap map = new GameObject("map").AddComponent<LevelMap>();
		// The field is 32 × 1 × 17 with a single nonzero cell, and one step of CameraPotential
		// must leave that cell at 0.8.
		map.field = new float[32, 1, 17];
		map.field[3, 0, 16] = 0.8f;
		new GameObject("potential").AddComponent<CameraPotential>().levelmap = map;
		PlayerLoop.Step();
		Assert.Equal(0.8f, map.field[3, 0, 16]);
	}

	[Fact]
	public void TimeModifiersMultiplyAndFollowersFollow()
	{
		TestHost.Load("mission");
		MonoBehaviour a = Player.GetComponent<AstronautAnimationController>(), b = Player.GetComponent<CameraSwitcher>();
		// Modifiers multiply: 0.5 × 0.5 gives 0.25. Removing a's leaves 0.5, and removing b's as
		// well gives 1.
		TimeManager.AddTimeModifier(a, 0.5f);
		TimeManager.AddTimeModifier(b, 0.5f);
		Assert.Equal(0.25f, Time.timeScale);
		TimeManager.RemoveTimeModifier(a);
		Assert.Equal(0.5f, Time.timeScale);
		TimeManager.RemoveTimeModifier(b);
		Assert.Equal(1f, Time.timeScale);

		// PlayerMarker and SuitLight are expected at the player's new position after one step.
		Player.transform.position = new Vector3(3, 4, 5);
		PlayerLoop.Step();
		Assert.Equal(new Vector3(3, 4, 5), GameObject.Find("PlayerMarker").transform.position);
		Assert.Equal(new Vector3(3, 4, 5), GameObject.Find("SuitLight").transform.position);
	}

	/// <summary>
	/// A test element whose isActive is set directly.
	/// </summary>
	class MouseElement : MouseLock.MouseElement
	{
		public bool isActive { get; set; }
	}

	[Fact]
	public void MouseLockFreesTheCursorWhileAnElementIsActive()
	{
		TestHost.Load("mission");
		MouseLock mouseLock = Object.FindObjectOfType<MouseLock>();
		// With only an inactive element registered, the cursor is expected to be locked; a single
		// active element is enough to free it.
		mouseLock.RegisterElement(new MouseElement());
		PlayerLoop.Step();
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		mouseLock.RegisterElement(new MouseElement { isActive = true });
		PlayerLoop.Step();
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
	}

	[Fact]
	public void LetterboxRotatorShrinkCableAndNavigationMover()
	{
		TestHost.Load("mission");
		Letterbox box = Camera.main.GetComponent<Letterbox>();
		// The bars are shown over 3 s and then hidden over 0.5 s before that ends. A second later,
		// no full-width texture is drawn at the top of the screen.
		box.Show(3f);
		PlayerLoop.Run(0.5f);
		box.Hide(0.5f);
		PlayerLoop.Run(1f);
		Assert.DoesNotContain(GUIRecorder.lastFrame, c => c.kind == "Texture" && c.rect.y == 0 && c.rect.width == Screen.width);

		Transform light = GameObject.Find("BeaconLight").transform;
		float spun = Quaternion.Angle(Quaternion.identity, light.localRotation);
		// One second at half speed is expected to add 45 ± 5 degrees to the beacon light's
		// rotation.
		Scenes.AstronautSlowMotion(0.5f);
		PlayerLoop.Run(1f);
		Scenes.AstronautSlowMotion(1f);
		Assert.InRange(Quaternion.Angle(Quaternion.identity, light.localRotation) - spun, 40f, 50f);
		// ShrinkOnProximity is expected to scale by 50 divided by the distance to the camera,
		// within 5 percent; for example, 0.5 at 100 units.
		float scale = 50f / Vector3.Distance(Camera.main.transform.position, light.position);
		Assert.InRange(light.localScale.x, scale * 0.95f, scale * 1.05f);
		// An object at the camera's centre keeps its scale.
		GameObject atCamera = new GameObject("AtCamera");
		atCamera.transform.parent = Camera.main.transform;
		atCamera.transform.localPosition = Vector3.zero;
		atCamera.AddComponent<ShrinkOnProximity>();
		PlayerLoop.Step();
		Assert.Equal(Vector3.one, atCamera.transform.localScale);

		LineRenderer tether = GameObject.Find("Tether").GetComponent<LineRenderer>();
		// The tether is expected to have three points, the last of them at the obstacle.
		Assert.Equal(3, tether.positionCount);
		Assert.Equal(GameObject.Find("Obstacle").transform.position, tether.GetPosition(2));

		NavigationEntity walker = new GameObject("Walker").AddComponent<NavigationEntity>();
		NavigationEntityMoveByCC mover = walker.gameObject.AddComponent<NavigationEntityMoveByCC>();
		mover.characterController = walker.gameObject.AddComponent<CharacterController>();
		// Setting NavigationEntity.position is expected to move the transform through the
		// CharacterController mover.
		walker.navigationEntityMove = mover;
		walker.position = new Vector3(1, 2, 3);
		Assert.Equal(new Vector3(1, 2, 3), walker.transform.position);
	}
}
