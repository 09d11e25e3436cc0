/*
 * Drives the debris-impact cutscene of the ISS repair mission. Initialize reads the current
 * mission node's repair mission, its oxygen-bar material and Earth's transform, parents the camera
 * script to the player's ship and slows the cutscene clip. Activate caches the scene's rennie
 * renderers and starts a fade to black. SetCam, SetFPSMode and EndFPSMode then place the camera
 * and switch between the helmet view and the normal suit. Deactivate hides the rennies, puts the
 * astronaut markers under the Ships parent and, once the fade-out completes, moves them under the
 * Slots parent.
 */
using System;
using Game.Core;
using Game.GalaxyBuilder;
using UnityEngine;

public class Cutscene_ISSRepairDebrisImpact : BaseMissionCutscene
{
	private InitializeRepairISSMission _phase;
	private DebrisTimer _debrisTimer;
	public Material oxygenMaterial;
	private OxygenHUD oxygenHUD;
	public Transform cameraNode;
	public Animation cutsceneAnimation;
	public string[] pans;
	public Animation astronautAnimation;
	public string astroAnim;
	public TextMesh percentageText;
	public TextMesh descriptionText;
	public string normalOxygenKey;
	public string lowOxygenKey;
	public Renderer oxygenBarRenderer;
	public CameraParentedPosition parentedCamScript;
	public Transform earthPos;
	public Renderer[] fpsRenderers;
	public Renderer astroBodyRenderer;
	public string defaultLayer;
	public string helmetLayer;
	private Renderer[] rennies;
	private FadeManager.FadeHandle fadeHandle;

	protected override void Initialize()
	{
		Game.Core.Galaxy galaxy;
		galaxy = WorldController.Instance.Galaxies[Scenario.Instance.CurrentUserGalaxy];
		int currentMissionIndex;
		currentMissionIndex = galaxy.CurrentMissionNodeIndex;
		// The node must hold an InitializeRepairISSMission. Its component assets are checked
		// before the ISSRepair asset is read from the same node.
		this._phase = galaxy.GetMissionNode(currentMissionIndex).GetMission<InitializeRepairISSMission>();
		this._phase.CheckComponentAssets();
		ISS_Repair issRepair;
		issRepair = (ISS_Repair)galaxy.GetMissionNode(currentMissionIndex).Assets["ISSRepair"];
		this.oxygenMaterial = issRepair.oxygenBarMat;
		PlanetInstance earth;
		earth = galaxy.GetInstanceByName("Earth");
		// Earth's node transform is kept so SetEarthPos can later move the target planet onto it.
		this.earthPos = Mathfs.GetTransformFromPointID(earth.NodeID, Core.ActiveContext).transform;
		Transform userSpaceshipTransform;
		userSpaceshipTransform = ActiveShipController.GetCurrentShipTransform();
		// With worldPositionStays false, the camera script keeps its local offset, now measured
		// from the ship.
		this.parentedCamScript.transform.SetParent(userSpaceshipTransform, false);
		Mission mission;
		mission = this._phase;
		if (this.descriptionText != null)
		{
			this.descriptionText.text = mission.LocalDescription;
		}
		if (this.descriptionText != null && mission.longDescription != null)
		{
			this.descriptionText.text = mission.LocalDescription;
		}
		// At speed 0.4 the clip runs at 40% speed, so a 10 second clip lasts 25 seconds.
		this.cutsceneAnimation[this.cutsceneAnimation.clip.name].speed = 0.4f;
		// pans needs at least four slots, named from the clip: a clip called Pan gives Pan, Pana,
		// Panb and Panc.
		this.pans[0] = this.cutsceneAnimation.clip.name;
		this.pans[1] = this.cutsceneAnimation.clip.name+ "a";
		this.pans[2] = this.cutsceneAnimation.clip.name+ "b";
		this.pans[3] = this.cutsceneAnimation.clip.name+ "c";
		this.astroAnim = this.astronautAnimation.clip.name;
		// The camera starts at cameraNode's local position and at the relative looking angle from
		// the settings manager. SetCam reapplies the same pose.
		this.parentedCamScript.relativePosition(this.cameraNode.transform.localPosition);
		this.parentedCamScript.relativeRotation(new Vector3(KickStarter.settingsManager.relativeLookingAngle.x, KickStarter.settingsManager.relativeLookingAngle.y, KickStarter.settingsManager.relativeLookingAngle.z));
	}

	protected override void Activate()
	{
		if (this.parentedCamScript == null)
		{
			this.parentedCamScript = (CameraParentedPosition)FindObjectOfType(typeof(CameraParentedPosition));
		}
		LORNETIARenniesScript[] renniesScripts = UnityEngine.Object.FindObjectsOfType<LORNETIARenniesScript>();
		// Renderers are cached on the first Activate only. Later calls keep that array but still
		// clear the flag on every rennie script found now.
		if (this.rennies == null)
		{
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
		// The handle of the blackOUT fade-out is kept in fadeHandle.
		this.fadeHandle = FadeManager.Instance.FadeOut("blackOUT", false, 1f, 0f, null);
	}

	protected override void Deactivate()
	{
		this.DeactivateRennies();
		AstronautCutScenePositions astronautCutScenePositions;
		astronautCutScenePositions = ActiveShipController.GetActiveAstronautPositions();
		// The astronaut's motion is stopped before it is moved under the Ships parent.
		astronautCutScenePositions.zeroVelocityAndAngularVelocity();
		astronautCutScenePositions.parent=Facade.Instance.GetOrCreateEmptyParentOf(Tags.Ships);
		FadeManager fadeManager;
		fadeManager = FadeManager.Instance;
		// The move under Slots is deferred until the fade-out finishes, once. It is subscribed before
		// FadeOut starts so the completion can't be missed, and unsubscribes itself when it runs.
		Action moveUnderSlots = null;
		moveUnderSlots = () =>
		{
			astronautCutScenePositions.transform.parent=Facade.Instance.GetOrCreateEmptyParentOf(Tags.Slots);
			fadeManager.FadeOutComplete = (Action)Delegate.Remove(fadeManager.FadeOutComplete, moveUnderSlots);
		};
		fadeManager.FadeOutComplete = (Action)Delegate.Combine(fadeManager.FadeOutComplete, moveUnderSlots);
		FadeManager.Instance.FadeOut(1f, null);
		CameraParentedPosition activeHelmetCameraParent;
		activeHelmetCameraParent= ActiveShipController.GetActiveHelmetCameraParent();
		// The helmet camera's relative rotation goes back to zero, so the looking angle set for
		// the cutscene does not stay on it.
		activeHelmetCameraParent.relativeRotation(Vector3.zero);
	}

	private void DeactivateRennies()
	{
		// rennies is filled by Activate, which must have run first. Every cached renderer is
		// hidden.
		foreach (Renderer ren in this.rennies)
			ren.renderer.enabled=false;
	}

	private void ActivateRennies()
	{
		// Only the first cached renderer is shown, so at least one rennie must have been found.
		this.rennies[0].renderer.enabled=true;
	}

	public void SetCam()
	{
		this.parentedCamScript.relativePosition(this.cameraNode.transform.localPosition);
		this.parentedCamScript.relativeRotation(new Vector3(KickStarter.settingsManager.relativeLookingAngle.x, KickStarter.settingsManager.relativeLookingAngle.y, KickStarter.settingsManager.relativeLookingAngle.z));
	}

	private void SetEarthPos()
	{
		// Moves the target planet's space object to Earth's node position, as captured in
		// Initialize.
		ActiveShipController.GetCurrentTargetPlanet().celestialSpaceObjectElem.transform.position = this.earthPos.transform.position;
	}

	public void SetFPSMode()
	{
		this.SetEarthPos();
		this.fpsRenderers = ActiveShipController.GetHelmetFPSRenderers();
		this.astroBodyRenderer = ActiveShipController.GetSpacesuitBodyRenderer();
		if (this.fpsRenderers != null)
		{
			Transform cameraSpot;
			cameraSpot = ActiveShipController.GetHelmetFPSCameraSpot();
			// Each helmet renderer is shown and the suit body goes under the FPS camera spot. With
			// an empty array, the body is not moved.
			for (int i = 0; i < this.fpsRenderers.Length; i++)
			{
				this.fpsRenderers[i].enabled = true;
				this.astroBodyRenderer.transform.parent = cameraSpot;
			}
		}
		else
		{
			WJLogger.Log("no helmet for fps cam in ISS_DEBRIS_IMPACT");
		}
	}

	public void EndFPSMode()
	{
		// Uses the arrays fetched by the last SetFPSMode, or the inspector values if it has not
		// run.
		if (this.fpsRenderers != null)
		{
			Transform graphic;
			graphic = ActiveShipController.GetHelmetGraphicsSpotTransform();
			for (int i = 0; i < this.fpsRenderers.Length; i++)
			{
				this.fpsRenderers[i].enabled = false;
				// The body goes back under the helmet graphics spot with zero local position and
				// rotation and unit scale.
				this.astroBodyRenderer.transform.parent = graphic;
				this.astroBodyRenderer.transform.localPosition = Vector3.zero;
				this.astroBodyRenderer.transform.localEulerAngles = Vector3.zero;
				this.astroBodyRenderer.transform.localScale = Vector3.one;
			}
		}
		else
		{
			WJLogger.Log("no helmet for fps cam in ISS_DEBRIS_IMPACT");
		}
	}
}
