using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The main data class used for a single polygon in the mesh.
/// </summary>
[Serializable]
public partial class NavigationPolygon : IAStarNode
{
	public string name;
	public List<int> privateEdges;
	// Caches
	public bool used;
	public int blockLayers;
	public NavigationMesh owner;
	
	
	
	
	
	
	private List<PolygonVertex> tempVtx;
	public float boundingRadius;
	private List<IAStarNode> _neighbours;
	public Vector3 _center;
	// Hash of the transform of the navigation point standing on this polygon (0: none)
	public int _navEntityOnPolygon;

	// The vertices of the polygon's edges, each once
	public List<PolygonVertex> vertices
	{
		get {
			List<PolygonVertex> list = new List<PolygonVertex>();
			foreach (int e in privateEdges)
				foreach (int v in owner.edges[e].vertexIndices)
					if (!list.Contains(owner.vertices[v]))
						list.Add(owner.vertices[v]);
			return list;
		}
	}

	public List<IAStarNode> neighbours { get { return _neighbours; } }

	// Blocked for a traveller when it travels on any of the blocked layers
	public bool IsAccessibleFor(IAStarTraveller traveller)
	{
		return (blockLayers & traveller.travelLayers) == 0;
	}

	public float DistanceTo(IAStarNode neighbour, IAStarNode comingFrom, IAStarTraveller traveller)
	{
		return Vector3.Distance(_center, ((NavigationPolygon)neighbour)._center);
	}

	public float EstimatedDistanceTo(IAStarNode goal)
	{
		return Vector3.Distance(_center, ((NavigationPolygon)goal)._center);
	}
	
	// Copy edges to a list based on another polygon
	// so matching is possible when performing a weld
	private void InitializeEdges(Vector3 pos)
	{
	}
	
	// Copy edges to a list based on another polygon
	// so matching is possible when performing a weld
	private void InitializeEdges(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
	{
	}
	
	// Initialize a the first polygon, giving it a proper vertex
	public void Initialize(NavigationMesh master, Vector3 pos)
	{
	}
	
	// Initialize a new polygon, creating the vertices and 2 edges from it
	public void Initialize(NavigationMesh master, NavigationPolygon neighbour, PolygonEdge e)
	{
	}

	// Weld two edges, the real function one
	public static void Weld(PolygonEdge aEdge, PolygonEdge bEdge)
	{
	}
	
	
	// Cut, the real function one
	public static void Unweld(PolygonEdge aEdge, PolygonEdge bEdge)
	{
	}
	
	// Perform edge split
	// Pass edge by reference and adjust it to half
	public void Split(PolygonEdge e)
	{
	}
	
	
	// Loop over edges and see if they're used.
	// If they're not, remove it from edges
	public void CleanUp()
	{
	}
	
	// Initialize polygon
	public void Initialize()
	{
		List<PolygonVertex> vtx = vertices;
		_center = Vector3.zero;
		foreach (PolygonVertex v in vtx)
			_center += v.position;
		if (vtx.Count > 0)
			_center /= vtx.Count;
		CalculateBoundingSphere();
	}
	
	// Calculate the bounding sphere
	private void CalculateBoundingSphere()
	{
		boundingRadius = 0f;
		foreach (PolygonVertex v in vertices)
			boundingRadius = Mathf.Max(boundingRadius, Vector3.Distance(_center, v.position));
	}

	// Add polygon points to the passed in bounding box if it exceeds.
	public void AddPointsToBoundingBox(ref Bounds bounds)
	{
	}
	
	// Construct the neighbour array
	private void ConstructNeighbourArray()
	{
	}

	private void DrawOuterEdge(PolygonEdge closestEdge, Vector3 closestPoint)
	{
	}

	// Draw edges and edge centers.
	public void DrawEdges(Color color)
	{
	}
	
	
	
	#if UNITY_EDITOR
	// Draw polygon vertices
	public void DrawGizmos()
	{
		foreach (PolygonVertex vertex in vertices)
		{
			Gizmos.color = new Color(0.7f, 0.7f, 0.7f, owner.gizmoAlpha);
			Gizmos.DrawSphere(vertex.position, 0.5f);
		}
	}
	#endif
}
