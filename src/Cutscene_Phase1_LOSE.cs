/*
 * Sets up the losing outcome of the first phase. Initialize slows the belt, astronaut and cutscene
 * clips to 40%, fills the pan names and records the belt and fly-away clip names. Activate finds
 * the camera control and scene manager, parents the camera script to the mission's target planet
 * and caches the rennie renderers. Deactivate hides those renderers, and SetEarthPos places the
 * mission's target object on its planet.
 */
using System;
using Game.Core;
using Game.GalaxyBuilder;
using UnityEngine;

public class Cutscene_Phase1_LOSE : InterfaceScreen
{
	protected CameraControl _camControl;
	protected SceneManager _sceneManager;
	private Animation _playerAnim;
	public Animation cutsceneAnimation;
	public string[] pans;
	public Animation beltAnimation;
	public string beltAnim;
	public Animation astronautAnimation;
	public string flyawayAnim;
	public CameraParentedPosition parentedCamScript;
	public MoveTowards moveScript;
	public RotateAround rotateScript;
	public Transform earthNode;
	public Transform canadaArmNodeTransform;
	private Renderer[] rennies;

	protected override void Initialize()
	{
		this.beltAnimation[this.beltAnimation.clip.name].speed = 0.4f;
		this.astronautAnimation[this.astronautAnimation.clip.name].speed = 0.4f;
		this.cutsceneAnimation[this.cutsceneAnimation.clip.name].speed = 0.4f;
		// pans needs at least four slots.
		this.pans[0] = this.cutsceneAnimation.clip.name;
		this.pans[1] = "WRISService_Pan_Mission11_A_v002";
		this.pans[2] = "WRISService_Pan_Mission11_B_v002";
		this.pans[3] = "WRISService_Pan_Mission11_C_v001";
		this.beltAnim = this.beltAnimation.clip.name;
		this.flyawayAnim = this.astronautAnimation.clip.name;
	}

	protected override void Activate()
	{
		this._camControl=(CameraControl)FindObjectOfType(typeof(CameraControl));
		this._sceneManager=(SceneManager)FindObjectOfType(typeof(SceneManager));
		if (this.parentedCamScript == null)
		{
			this.parentedCamScript = (CameraParentedPosition)FindObjectOfType(typeof(CameraParentedPosition));
		}
		Game.Core.Galaxy galaxy;
		galaxy = WorldController.Instance.Galaxies[Scenario.Instance.CurrentUserGalaxy];
		int currentMissionIndex;
		currentMissionIndex = galaxy.CurrentMissionNodeIndex;
		Transform targetPlanet;
		// The target planet's transform is found from the repair mission's TargetPlanet name,
		// through the planet instance's node ID.
		targetPlanet = Mathfs.GetTransformFromPointID(galaxy.GetInstanceByName(galaxy.GetMissionNode(currentMissionIndex).GetMission<InitializeRepairISSMission>().TargetPlanet).NodeID, Core.ActiveContext).transform;
		// With worldPositionStays false, the camera keeps its local offset, now measured from the
		// planet.
		this.parentedCamScript.transform.SetParent(targetPlanet, false);
		LORNETIARenniesScript[] renniesScripts = UnityEngine.Object.FindObjectsOfType<LORNETIARenniesScript>();
		// Cached only on the first Activate, while the flag is cleared on every rennie found each
		// time.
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
	}

	private void DeactivateRennies()
	{
		// rennies is filled by Activate, which must have run first.
		foreach (Renderer ren in this.rennies)
			ren.renderer.enabled=false;
	}

	private void ActivateRennies()
	{
		// Only the first cached renderer is shown, so at least one rennie must have been found.
		this.rennies[0].renderer.enabled=true;
	}

	protected override void Deactivate()
	{
		// Every cached rennie renderer is hidden.
		this.DeactivateRennies();
	}

	public void SetEarthPos()
	{
		Game.Core.Galaxy galaxy;
		galaxy = WorldController.Instance.Galaxies[Scenario.Instance.CurrentUserGalaxy];
		int currentMissionIndex;
		currentMissionIndex = galaxy.CurrentMissionNodeIndex;
		string nameOfPlanetAtTargetNode;
		nameOfPlanetAtTargetNode = galaxy.GetMissionNode(currentMissionIndex).NameOfPlanetAtTargetNode;
		GameObject gameObjectAtTargetNode;
		gameObjectAtTargetNode = galaxy.GetMissionNode(currentMissionIndex).GameObjectAtTargetNode;
		Game.Core.PlanetInstance location;
		// If no planet has the mission node's name, the target object goes to the world origin
		// instead.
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
}
