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
	private GameObject _owner;
	private bool _removeFromFlock;
	public float influenceRange { get { return flockingInfluenceRange; } }
	public bool canBePushed
	{
		get { return _canBePushed; }
		set { _canBePushed = value;
		}
	}
	public UnityEngine.GameObject owner
	{
		get { return _owner; }
		set { _owner = value;
		}
	}
	public NavigationPolygon currentPolygon
	{
		get {
			return _currentPolygon;
		}
		set { _currentPolygon = value;
		}
	}
	public NavigationMesh currentMesh
	{
		get { return _currentMesh; }
		set { _currentMesh = value;
		}
	}
	public NavigationMesh ownerMesh
	{
		get { return _ownerMesh; }
		set { _ownerMesh = value;
		}
	}
	public UnityEngine.Vector3 position
	{
		get { return transform.position; }
		set { if (navigationEntityMove != null) navigationEntityMove.position = value; else transform.position = value;
		}
	}
	public bool forceOnMesh
	{
		get { return _forceOnMesh; }
		set { _forceOnMesh = value;
		}
	}
	public bool isActive
	{
		get { return _isActive; }
		set { _isActive = value;
		}
	}
	public int travelLayers
	{
		get { return _travelLayers; }
		set { _travelLayers = value;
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
		get { return _removeFromFlock; }
		set { _removeFromFlock = value;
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
		set { _animator = value;
		}
	}
	public void Move(Vector3 moveVector){
	}
	public void OnAnimatorMove()
	{
	}
}
