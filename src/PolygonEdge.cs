using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Class used for connecting polygons
/// </summary>
[Serializable]
public class PolygonEdge
{
	public bool used;
	/// <summary>
	/// Both entries index into the owner mesh's vertices list and must stay valid when vertices are
	/// removed.
	/// </summary>
	public int[] vertexIndices = new int[2];
	
	// Caches
	public int _neighbour;
	/// <summary>
	/// The owning mesh together with a polygon index identifies the edge's polygon, since polygons
	/// are serialized by index.
	/// </summary>
	public NavigationMesh owner;
	public NavigationMesh _neighbourOwner;
	public int _polygon;
	/// <summary>
	/// Edges refer to their polygon and neighbour by index, with the owning meshes held alongside.
	/// </summary>
	public PolygonEdge (NavigationMesh o, NavigationPolygon p, int a, int b)
	{
		this.owner = o;
		this._polygon = (o != null && o.polygons != null) ? o.polygons.IndexOf(p) : -1;
		this.SetIndices(a, b);
	}
	public NavigationMesh neighbourOwner
	{
		set {
		}
	}
	public PolygonEdge neighbour
	{
		set {
		}
	}
	public NavigationPolygon polygon
	{
		set {
		}
	}
	public void SetIndices (int a, int b)
	{
		this.vertexIndices = new int[] { a, b };
	}
	
	public void CopyIndices (PolygonEdge p)
	{
		this.SetIndices(p.vertexIndices[0], p.vertexIndices[1]);
	}
	
	
	// Connect two polygon edges with each other.
	// The polygons won't be aware of each other, however
	// connecting the edges will make them more aware, and
	// will allow the pathfinding to move from one polygon to another
    public static void Connect(PolygonEdge a, PolygonEdge b)
    {
    }
 

	
	// Find the minimum angle and
	// the two extreme points
	// If the polygons don't share an edge,
	// but a point, it will use that as the reference
	public static void FindAnglePoints(PolygonEdge a, PolygonEdge b, out Vector3 angle, out Vector3 extreme1, out Vector3 extreme2)
	{
		PolygonVertex angleVertex, extremeVertex1, extremeVertex2;
		FindAnglePoints(a, b, out angleVertex, out extremeVertex1, out extremeVertex2);
		angle = angleVertex.position;
		extreme1 = extremeVertex1.position;
		extreme2 = extremeVertex2.position;
	}
		

	public static void FindAnglePoints(PolygonEdge a, PolygonEdge b, out PolygonVertex angle, out PolygonVertex extreme1, out PolygonVertex extreme2)
	{
		// The point the edges share is the angle; the other ends are the extremes
		int shared = b.vertexIndices.Contains(a.vertexIndices[0]) ? a.vertexIndices[0] : a.vertexIndices[1];
		angle = a.owner.vertices[shared];
		extreme1 = a.owner.vertices[a.vertexIndices[0] == shared ? a.vertexIndices[1] : a.vertexIndices[0]];
		extreme2 = b.owner.vertices[b.vertexIndices[0] == shared ? b.vertexIndices[1] : b.vertexIndices[0]];
	}
}
