using UnityEngine;
using System.Collections;
using System.Collections.Generic;
partial class NavMeshSorter : IComparer<NavigationMesh>  // test implementation
{
	Vector3 pos;
	// Nearest mesh (by the centre of its bounds) first.
	public int Compare(NavigationMesh a, NavigationMesh b){
		return (a.bounds.center - pos).sqrMagnitude.CompareTo((b.bounds.center - pos).sqrMagnitude);
	}
	public NavMeshSorter(Vector3 pos){
		this.pos= pos;
	}
	public void SetPosition(Vector3 pos){
		this.pos= pos;
	}
}

class NavPolySorter : IComparer<NavigationPolygon>  // test implementation
{
	Vector3 pos;
	// Nearest polygon (by its centre) first.
	public int Compare(NavigationPolygon a, NavigationPolygon b){
		return (a._center - pos).sqrMagnitude.CompareTo((b._center - pos).sqrMagnitude);
	}
	public NavPolySorter(Vector3 pos){
		this.pos= pos;
	}
	public void SetPosition(Vector3 pos){
		this.pos= pos;
	}
	
}

/// <summary>
/// Class that groups polygon information together in a component.
/// Also it is able to do flat (not so smooth) pathing.
/// </summary>
[ExecuteInEditMode]
public partial class NavigationMesh : MonoBehaviour{

	private static NavMeshSorter navMeshSorter;
	private static NavPolySorter navPolySorter;
	public float numericInstabilityThreshold;
	public float edgeOffset;
	public float scale;
	public float gizmoAlpha;
	private Bounds _bounds = new Bounds(new Vector3(0,0,0), new Vector3(0,0,0));
	public Bounds bounds { get { return _bounds; } }
	
	
	
	[HideInInspector]
	public List<PolygonEdge> edges;
	[HideInInspector]
	public List<PolygonVertex> vertices;
	public List<NavigationPolygon> polygons;
	private List<NavigationMesh> _neighbours;
	private Transform _cachedTransform;
	static List<NavigationMesh> meshes = null;
	private static List<INavigationEntity> allEntities;
	private List<INavigationEntity> entities;
	private List<INavigationEntity> statics;
	
	
	[HideInInspector]
	public NavigationPolygon selected;
	
	
	private bool posInit = false;
	private List<NavigationPolygon> poly;
	private static List<NavigationMesh> searchedForLink;
	
	// Add new polygon, with a third point being added by random
	public void AddPolygon()
	{
	}

	
	// Add a new polygon to the edge of another one
	public void AddPolygon(NavigationPolygon neighbour, PolygonEdge e)
	{
	}
	
	
	// Remove
	public void RemovePolygon(NavigationPolygon polygon)
	{
	}
	
	// Clear
	public void Clear()
	{
	}
	
	// Go over all of the edges and remove the ones that are height offset from the main one
	public void Flatten()
	{
		for (int i = this.edges.Count - 1; i >= 0; --i)
		{
			PolygonEdge polygonEdge = this.edges[i];
			if (this.vertices[polygonEdge.vertexIndices[0]].position.y != this.vertices[polygonEdge.vertexIndices[1]].position.y)
			{
				this.RemoveEdge(i);
			}
		}
		for (int i = this.vertices.Count - 1; i >= 0; --i)
		{
			PolygonVertex polygonVertex = this.vertices[i];
			Vector3 position = polygonVertex.position;
			polygonVertex.position = new Vector3(position.x, 0f, position.z);
		}
	}
	
	private void RemoveVertex(int index)
	{
	}
	
	// Remove an edge and shift the edge indices the polygons hold past it
	private void RemoveEdge(int index)
	{
		this.edges.RemoveAt(index);
		foreach (NavigationPolygon p in this.polygons)
		{
			p.privateEdges.Remove(index);
			for (int i = 0; i < p.privateEdges.Count; ++i)
			{
				if (p.privateEdges[i] > index)
					p.privateEdges[i]--;
			}
		}
	}
	
	public void UpdateUsedVertices()
	{
		foreach (PolygonVertex v in this.vertices)
			v.used = false;
		foreach (PolygonEdge edge in this.edges)
		{
		  this.vertices[edge.vertexIndices[0]].used = true;
		  this.vertices[edge.vertexIndices[1]].used = true;
		
		}
	}
	// Awake
	protected void Awake()
	{
		if (Application.isPlaying)
		{
		  NavigationMesh.Subscribe(this);
		  NavigationMesh.allEntities = new List<INavigationEntity>();
		}
		this.InitializeCaches();
		if (Application.isEditor && !Application.isPlaying)
		{
		  this.CalculateBoundingBox();
		}
	}
	
	// Set up the caches: entity lists, and each polygon's owner and centre
	private void InitializeCaches()
	{
		this._cachedTransform = this.transform;
		this.entities = new List<INavigationEntity>();
		this.statics = new List<INavigationEntity>();
		if (this.polygons == null)
			return;
		foreach (NavigationPolygon p in this.polygons)
		{
			p.owner = this;
			p.Initialize();
		}
	}

	// The box around every vertex of the mesh
	public void CalculateBoundingBox()
	{
		if (this.vertices == null || this.vertices.Count == 0)
			return;
		this._bounds = new Bounds(this.vertices[0].position, Vector3.zero);
		foreach (PolygonVertex v in this.vertices)
			this._bounds.Encapsulate(v.position);
	}

	protected void Start()
	{
		this.CalculateBoundingBox();
		this.posInit = true;
	}

	private static void Subscribe(NavigationMesh m)
	{
		if (NavigationMesh.meshes == null)
		{
		  NavigationMesh.meshes = new List<NavigationMesh>();
		}
		NavigationMesh.meshes.Add(m);
	}

	// OnDestroy
	protected  void OnDestroy()
	{
	}

	public void UnregisterNavigationEntity(INavigationEntity n)
	{
		if (this.entities != null)
		{
		  this.entities.Remove(n);
		  NavigationMesh.allEntities.Remove(n);
		}
	}

	public void UnregisterStatic(INavigationEntity n)
	{
		if (this.statics != null)
		{
		  this.statics.Remove(n);
		}
	}

	// Update
	protected void Update()
	{
		if (!posInit)
		{
			Debug.Log ("HERE(0) ");
			this.Start ( );
		}
	}
	
	#if UNITY_EDITOR
	// Debug draw
	protected void OnDrawGizmos()
	{
		Gizmos.DrawWireCube(this.bounds.center, this.bounds.size);
	}



	// Debug draw
	protected void OnDrawGizmosSelected()
	{
		if (this.selected != null)
		{
		  this.selected.DrawEdges(Color.yellow);
		}
	}
	#endif
}
