using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Class for entities that walk forward across the navigation mesh
/// </summary>
public class NavigationEntity : MonoBehaviour, IFlockMember, IAStarTraveller, INavigationEntity
{
	public int _travelLayers;
	
	// Whether to force the entity to the mesh by snapping to the closest mesh point
	// when the entity is not standing on any polygon
	public bool _forceOnMesh = false;
	
	// Whether or not to allow sliding along edges
	public bool allowSliding = true;
	
	public NavigationEntityMove navigationEntityMove;
	
	
	// Caches
	private Transform _trans;
	private NavigationPolygon _currentPolygon = null;
	
	
	
	// Publics
	public float flockingInfluenceRange = 2f;
	public float displacementMultiplier = 1f;
	
	

	// Animator - right now used in customized RMC
	private Animator _animator;
	private NavigationMesh _currentMesh;
	private NavigationMesh _ownerMesh;
	private bool _canBePushed;
	private bool _isActive;
	public bool canBePushed
	{
		set {
		}
	}
	public UnityEngine.GameObject owner
	{
		set {
		}
	}
	public NavigationPolygon currentPolygon
	{
		get {
			return _currentPolygon;
		}
		set {
		}
	}
	public NavigationMesh currentMesh
	{
		set {
		}
	}
	public NavigationMesh ownerMesh
	{
		set {
		}
	}
	public UnityEngine.Vector3 position
	{
		set {
		}
	}
	public bool forceOnMesh
	{
		set {
		}
	}
	public bool isActive
	{
		set {
		}
	}
	public int travelLayers
	{
		set {
		}
	}
	// Check if the entity is standing on a polygon
	// If not, look for a polygon to snap to
	// If no polygon is found, go up or down until one DOES show up
	// If it can't find anything, destroy the NavigationEntity
	// Otherwise, position.y equals the height of the polygon
	protected void Start()
	{
	}
	
	
	
	
	protected virtual void Update()
	{
	}




	
	#if UNITY_EDITOR
	protected void OnDrawGizmosSelected()
	{
		if (_currentPolygon != null)
		_currentPolygon.DrawEdges(Color.blue);
	}
	#endif

	
	// Update the current polygon as a result of some mesh editing
	// Additionally, move the entity to the center of the new polygon
	// if it is sound on the affected one
	public void OnNavMeshUpdated(NavigationPolygon polygon)
	{
	}
	
	
	// Flocking update
	public bool removeFromFlock
	{
		set {
		}
	}
	
	
	
	// Queue Forces
	public void ApplyQueueForce(Vector3 force)
	{
	}

	// Repulse Forces
	public void ApplyRepulseForce(Vector3 force)
	{
	}
	
	// Add one frame worth of velocity from a force
	private void ApplyForce(Vector3 force)
	{
	}

	public Animator animator
	{
		set {
		}
	}
	public void Move(Vector3 moveVector){
	}
	public void OnAnimatorMove()
	{
	}
}
