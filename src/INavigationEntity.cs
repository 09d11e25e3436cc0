/*
 * Pathfinding traveller that also tracks its current polygon, its current and owner meshes, and
 * its owner GameObject, and is told of polygon updates.
 */
using UnityEngine;
public interface INavigationEntity : IAStarTraveller {
	NavigationPolygon currentPolygon { get; set; }
	NavigationMesh currentMesh { get; set; }
	NavigationMesh ownerMesh { get; set; }
	bool isActive { get; set; }
	bool forceOnMesh	{ get; }
	
	GameObject owner { get; set; }
	
	void OnNavMeshUpdated ( NavigationPolygon polygon );
}
