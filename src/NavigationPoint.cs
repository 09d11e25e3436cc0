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
	public UnityEngine.GameObject owner
	{
		set {
		}
	}
	public NavigationPolygon currentPolygon
	{
		get {
			return this._currentPolygon;
		}
		set {
		}
	}
	public NavigationMesh currentMesh
	{
		get {
			return this._currentMesh;
		}
		set {
		}
	}
	public NavigationMesh ownerMesh
	{
		get {
			return this._ownerMesh;
		}
		set {
		}
	}
	public UnityEngine.Vector3 position
	{
		set {
		}
	}
	public int travelLayers
	{
		set {
		}
	}
	public bool isActive
	{
		set {
		}
	}

	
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
		foreach (NavigationPolygon current in this.currentMesh.polygons)
		{
			if (current._navEntityOnPolygon == this._cachedTransform.GetHashCode())
			{
			  current._navEntityOnPolygon = 0;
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
