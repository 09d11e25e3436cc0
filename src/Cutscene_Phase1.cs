/*
 * Runs the first debris cutscene: tether, astronaut and camera animations, impacts and camera
 * cuts. Initialize slows the three clips to 40% and fills in the pan and clip names. Activate
 * finds the camera control, scene manager and sound manager, caches the rennie renderers and
 * copies the astronaut marker's pose into the active character. The remaining public methods each
 * perform one step, such as placing the target object, switching cameras, posing the arm, changing
 * animations or spawning impact effects. Deactivate resets the helmet camera, clears the current
 * camera script and hides the rennies.
 */
using System;
using Game.Core;
using Game.GalaxyBuilder;
using UnityEngine;

public class Cutscene_Phase1 : CutScene
{
	public CharacterStateManager characterStateManager;
	protected CameraControl _camControl;
	protected SceneManager _sceneManager;
	protected SoundEffectsManager _soundFXManager;
	public Animation cutsceneAnimation;
	public Animation tetherAnimation;
	public string tetherLoosen;
	public string tetherLoosenLoop;
	public string tetherPulled;
	public string tetherWildly;
	public Animation astronautAnimation;
	public string astronautLoosen;
	public string astronautLoosenLoop;
	public string astronautPulled;
	public string astronautWildly;
	public string[] pans;
	public CameraParentedPosition parentedCamScript;
	public CameraParentedPosition parentedCamScript2;
	public Transform earthNode;
	public Transform connectionPointBrokenArm;
	public Transform connectionPointWholeArm;
	public Transform armPartToConnect;
	public Renderer[] renderersToDisable;
	public Renderer[] renderersToEnable;
	public GameObject impactFX;
	public GameObject impactFXSmall;
	public Transform impactLocationA;
	public Transform impactLocationB;
	public Transform impactLocationC;
	public Transform impactLocationD;
	public Transform impactLocationE;
	private Renderer[] rennies;
	private bool cutsceneCompleted = false;
	public ParticleSystem[] thrusters;

	protected override void Initialize()
	{
		this.tetherAnimation[this.tetherAnimation.clip.name].speed = 0.4f;
		this.astronautAnimation[this.astronautAnimation.clip.name].speed = 0.4f;
		this.cutsceneAnimation[this.cutsceneAnimation.clip.name].speed = 0.4f;
		// pans needs at least six slots. The first takes the cutscene clip's own name and the rest
		// take fixed pan clip names.
		this.pans[0] = this.cutsceneAnimation.clip.name;
		this.pans[1] = "StationPartDebris_Pan_A_v008";
		this.pans[2] = "StationPartDebris_Pan_B_v008";
		this.pans[3] = "StationPartDebris_Pan_C_v008";
		this.pans[4] = "StationPartDebris_Pan_D_v008";
		this.pans[5] = "StationPartDebris_Pan_E_v008";
		this.tetherLoosen = this.tetherAnimation.clip.name;
		// The loop, pull and wild names are the same for tether and astronaut, so both Animation
		// components are expected to carry clips of those names.
		this.tetherLoosenLoop = "DebrisMod_LOOP_ALL_v009";
		this.tetherPulled = "DebrisMod_Pull_A_v008";
		this.tetherWildly = "DebrisMod_Wild_LOOP_ALL_v009";
		this.astronautLoosen = this.astronautAnimation.clip.name;
		this.astronautLoosenLoop = "DebrisMod_LOOP_ALL_v009";
		this.astronautPulled = "DebrisMod_Pull_A_v008";
		this.astronautWildly = "DebrisMod_Wild_LOOP_ALL_v009";
	}

	protected override void Activate()
	{
		this._camControl=(CameraControl)FindObjectOfType(typeof(CameraControl));
		this._sceneManager=(SceneManager)FindObjectOfType(typeof(SceneManager));
		this._soundFXManager=SoundEffectsManager.Instance;
		// An assigned camera script is kept; only a missing one is searched for.
		if (this.parentedCamScript == null)
		{
			this.parentedCamScript = (CameraParentedPosition)FindObjectOfType(typeof(CameraParentedPosition));
		}
		LORNETIARenniesScript[] renniesScripts = UnityEngine.Object.FindObjectsOfType<LORNETIARenniesScript>();
		if (this.rennies == null)
		{
			// Cached only on the first Activate, so later activations keep the first set of
			// renderers while the flag is cleared on every script found each time.
			this.rennies = new Renderer[renniesScripts.Length];
			for (int i = 0; i < renniesScripts.Length; i++)
			{
				this.rennies[i] = renniesScripts[i].renderer;
			}
		}
		for (int i = 0; i < renniesScripts.Length; i++)
		{
			renniesScripts[i].isNewActiveRennieCam = false;
		}
		this._camControl.SkipCameraScript("Game_3FFMPSControlledCamera");
		// The active character takes the astronaut marker's world position and Euler angles before
		// the marker is moved under the TransformMarker parent.
		characterStateManager.ActiveCharacter().Position=new Vector3(ActiveShipController.GetActiveAstronautPositions().transform.position.x, ActiveShipController.GetActiveAstronautPositions().transform.position.y, ActiveShipController.GetActiveAstronautPositions().transform.position.z);
		characterStateManager.ActiveCharacter().Rotation=ActiveShipController.GetActiveAstronautPositions().transform.eulerAngles;
		ActiveShipController.GetActiveAstronautPositions().transform.parent=Facade.Instance.GetOrCreateEmptyParentOf(Tags.TransformMarker);
	}

	private void DeactivateRennies()
	{
		foreach (Renderer ren in this.rennies)
			ren.renderer.enabled=false;
	}

	private void ActivateRennies()
	{
		// Only the first cached renderer is shown, so at least one rennie must have been found by
		// Activate.
		this.rennies[0].renderer.enabled=true;
	}

	protected override void Deactivate()
	{
		WJLogger.Log("CUTSCENE DEACTIVATED");
		CameraParentedPosition activeHelmetCameraParent;
		activeHelmetCameraParent= ActiveShipController.GetActiveHelmetCameraParent();
		// The helmet camera's relative position is reset to zero, and no camera script stays
		// current.
		activeHelmetCameraParent.relativePosition(Vector3.zero);
		this._camControl.CurrentCameraScript=null;
		this.DeactivateRennies();
	}

	public void SetEarthPos()
	{
		Game.Core.Galaxy galaxy;
		galaxy = WorldController.Instance.Galaxies[Scenario.Instance.CurrentUserGalaxy];
		int currentMissionIndex;
		currentMissionIndex = galaxy.CurrentMissionNodeIndex;
		string nameOfPlanetAtTargetNode;
		// The target object is placed on the node of the planet named by the mission node. If no
		// planet has that name, it goes to the world origin.
		nameOfPlanetAtTargetNode = galaxy.GetMissionNode(currentMissionIndex).NameOfPlanetAtTargetNode;
		GameObject gameObjectAtTargetNode;
		gameObjectAtTargetNode = galaxy.GetMissionNode(currentMissionIndex).GameObjectAtTargetNode;
		Game.Core.PlanetInstance location;
		location = galaxy.GetInstanceByName(nameOfPlanetAtTargetNode);
		if (location != null)
		{
			gameObjectAtTargetNode.transform.position = Mathfs.GetTransformFromPointID(location.NodeID, Core.ActiveContext).transform.position;
		}
		else
		{
			gameObjectAtTargetNode.transform.position = Vector3.zero;
		}
	}

	public void SetCam2()
	{
		// The second camera takes the animated object's local position and rotation as its
		// relative pose.
		this.parentedCamScript2.relativePosition(this.cutsceneAnimation.transform.localPosition);
		this.parentedCamScript2.relativeRotation(this.cutsceneAnimation.transform.localRotation.eulerAngles);
	}

	public void SetCam()
	{
		this._camControl.load("Pan_A");
	}

	public void SetArmWhole()
	{
		// Local values are copied, so the arm part lines up with the connection point only when
		// both share a parent frame.
		this.armPartToConnect.localPosition = new Vector3(this.connectionPointWholeArm.localPosition.x, this.connectionPointWholeArm.localPosition.y, this.connectionPointWholeArm.localPosition.z);
		this.armPartToConnect.localRotation = new Quaternion(this.connectionPointWholeArm.localRotation.x, this.connectionPointWholeArm.localRotation.y, this.connectionPointWholeArm.localRotation.z, this.connectionPointWholeArm.localRotation.w);
	}

	public void SetArmBroken()
	{
		this.armPartToConnect.localPosition = new Vector3(this.connectionPointBrokenArm.localPosition.x, this.connectionPointBrokenArm.localPosition.y, this.connectionPointBrokenArm.localPosition.z);
		this.armPartToConnect.localRotation = new Quaternion(this.connectionPointBrokenArm.localRotation.x, this.connectionPointBrokenArm.localRotation.y, this.connectionPointBrokenArm.localRotation.z, this.connectionPointBrokenArm.localRotation.w);
	}

	public void DoWildlyMovingAnim()
	{
		// The loose loop is stopped first, then the wild clip blends in over 5 seconds on tether
		// and astronaut alike.
		this.tetherAnimation.Stop(this.tetherLoosenLoop);
		this.tetherAnimation.CrossFade(this.tetherWildly, 5f);
		this.astronautAnimation.Stop(this.astronautLoosenLoop);
		this.astronautAnimation.CrossFade(this.astronautWildly, 5f);
	}

	public void DoPulledAnim()
	{
		// The same switch as DoWildlyMovingAnim, but to the pull clip over 0.4 seconds. Emission
		// then starts on the first thruster, so thrusters needs at least one entry.
		this.tetherAnimation.Stop(this.tetherLoosenLoop);
		this.tetherAnimation.CrossFade(this.tetherPulled, 0.4f);
		this.astronautAnimation.Stop(this.astronautLoosenLoop);
		this.astronautAnimation.CrossFade(this.astronautPulled, 0.4f);
		this.thrusters[0].enableEmission = true;
	}

	public void Impact1()
	{
		// Impact1 to Impact5 each spawn the large effect at locations A to E and play a bump.
		UnityEngine.Object.Instantiate(this.impactFX, this.impactLocationA.position, Quaternion.identity);
		this.PlayImpactSFX();
	}

	public void Impact2()
	{
		UnityEngine.Object.Instantiate(this.impactFX, this.impactLocationB.position, Quaternion.identity);
		this.PlayImpactSFX();
	}

	public void Impact3()
	{
		UnityEngine.Object.Instantiate(this.impactFX, this.impactLocationC.position, Quaternion.identity);
		this.PlayImpactSFX();
	}

	public void Impact4()
	{
		UnityEngine.Object.Instantiate(this.impactFX, this.impactLocationD.position, Quaternion.identity);
		this.PlayImpactSFX();
	}

	public void Impact5()
	{
		UnityEngine.Object.Instantiate(this.impactFX, this.impactLocationE.position, Quaternion.identity);
		this.PlayImpactSFX();
	}

	public void Thrust()
	{
		// A small effect at location E, with no sound.
		UnityEngine.Object.Instantiate(this.impactFXSmall, this.impactLocationE.position, Quaternion.identity);
	}

	public void PlayImpactSFX()
	{
		// The bump player is moved to the world origin before playing, whatever the impact
		// location.
		this._soundFXManager.PlayBump(Vector3.zero);
	}
}
