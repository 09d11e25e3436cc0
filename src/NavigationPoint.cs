using UnityEngine;

/// <summary>
/// Utility class, used for doing Hierarchical A* pathing from different arbitrary points.
/// </summary>
public class NavigationPoint : MonoBehaviour, IAStarTraveller, INavigationEntity
{
	private Transform _cachedTransform;
	private NavigationPolygon _currentPolygon;
	private NavigationMesh _currentMesh;
	private NavigationMesh _ownerMesh;
	private int _travelLayers;
	bool _isActive = true;
	private GameObject _owner;
	public UnityEngine.GameObject owner
	{
		get { return _owner; }
		set { _owner = value;
		}
	}
	public NavigationPolygon currentPolygon
	{
		get {
			return this._currentPolygon;
		}
		set { this._currentPolygon = value;
		}
	}
	public NavigationMesh currentMesh
	{
		get {
			return this._currentMesh;
		}
		set { this._currentMesh = value;
		}
	}
	public NavigationMesh ownerMesh
	{
		get {
			return this._ownerMesh;
		}
		set { this._ownerMesh = value;
		}
	}
	public UnityEngine.Vector3 position
	{
		get { return transform.position; }
		set { transform.position = value;
		}
	}
	public int travelLayers
	{
		get { return this._travelLayers; }
		set { this._travelLayers = value;
		}
	}
	public bool isActive
	{
		get { return this._isActive; }
		set { this._isActive = value;
		}
	}
	/// <summary> A point stays where it is put; it is never snapped onto the mesh. </summary>
	public bool forceOnMesh { get { return false; } }

	
	public void OnNavMeshUpdated(NavigationPolygon polygon)
	{
  
	}

	protected void Start()
	{
		this._cachedTransform = this.transform;
	}
	
	private void OnDestroy()
	{
		if (this.ownerMesh)
		{
			this.ownerMesh.UnregisterNavigationEntity(this);
		}
		foreach (NavigationPolygon polygon in this.currentMesh.polygons)
		{
			if (polygon._navEntityOnPolygon == this._cachedTransform.GetHashCode())
			{
			  polygon._navEntityOnPolygon = 0;
			}
		}
	}
	
	#if UNITY_EDITOR
	void OnDrawGizmosSelected()
	{
		if (this._currentPolygon != null)
		{
		  this._currentPolygon.DrawEdges(Color.green);
		}
	}
	#endif
	
}
