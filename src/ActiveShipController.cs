/*
 * Static getters that hand cutscene code the ship, astronaut, helmet camera and renderers set on
 * the scene's ActiveShipController. Each getter searches the scene again on every call.
 * GetCurrentTargetPlanet instead reads the user's current galaxy.
 */
using Game.Core;
using Game.GalaxyBuilder;
using UnityEngine;

/// <summary>
/// The user's active ship and astronaut as the cutscenes reach them: the scene's controller holds
/// them; the target planet is the one at the current mission node.
/// </summary>
public class ActiveShipController : MonoBehaviour
{
	public Transform ship;
	public AstronautCutScenePositions astronautPositions;
	public CameraParentedPosition helmetCameraParent;
	public Renderer[] helmetFPSRenderers;
	public Renderer spacesuitBodyRenderer;
	public Transform helmetFPSCameraSpot;
	public Transform helmetGraphicsSpot;

	/// <summary>
	/// FindObjectOfType gives null when no controller is in the scene, so the getters then throw a
	/// NullReferenceException.
	/// </summary>
	static ActiveShipController Active { get { return FindObjectOfType<ActiveShipController>(); } }

	public static Transform GetCurrentShipTransform() { return Active.ship; }
	public static AstronautCutScenePositions GetActiveAstronautPositions() { return Active.astronautPositions; }
	public static CameraParentedPosition GetActiveHelmetCameraParent() { return Active.helmetCameraParent; }
	public static Renderer[] GetHelmetFPSRenderers() { return Active.helmetFPSRenderers; }
	public static Renderer GetSpacesuitBodyRenderer() { return Active.spacesuitBodyRenderer; }
	public static Transform GetHelmetFPSCameraSpot() { return Active.helmetFPSCameraSpot; }
	public static Transform GetHelmetGraphicsSpotTransform() { return Active.helmetGraphicsSpot; }

	public static PlanetInstance GetCurrentTargetPlanet()
	{
		Galaxy galaxy = WorldController.Instance.Galaxies[Scenario.Instance.CurrentUserGalaxy];
		// This reads the node at CurrentMissionNodeIndex and looks up its planet name. It gives
		// null when the galaxy has no instance of that name.
		return galaxy.GetInstanceByName(galaxy.GetMissionNode(galaxy.CurrentMissionNodeIndex).NameOfPlanetAtTargetNode);
	}
}
