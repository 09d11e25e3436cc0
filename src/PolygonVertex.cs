using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class ExternalConnection
{
	public NavigationMesh owner;
	/// <summary>
	/// The index is the edge index inside owner's edges list, as read by FixState.
	/// </summary>
	public int index;
	public ExternalConnection(PolygonVertex v, NavigationMesh o)
	{
		this.owner = o;
	}
}

/// <summary>
/// Class that holds polygon vertex data.
/// </summary>
[Serializable]
public class PolygonVertex
{
	public bool used;
	public NavigationMesh owner;
	public List<ExternalConnection> outsideConnectionList;
	private List<ExternalConnection> _del;
	
	// Set the master, not used for anything, just debug information
	public PolygonVertex(NavigationMesh master, Vector3 pos)
	{
		this.owner = master;
		this.position = pos;
		this.used = false;
		this.outsideConnectionList = new List<ExternalConnection>( );
		this._del = new List<ExternalConnection>();
	}
	
	public void AddConnection(ExternalConnection c)
	{
	}
	
	
	

	
	[SerializeField]
	private Vector3 _position;
	public Vector3 position
	{
		get { return _position; }
		set { _position = value;
		}
	}
	
	
	// Two vertices that are connected with edges are removed
	public void Remove(PolygonVertex a)
	{
	}
	
	
	// If no edge is being used by it, then it is not being used at all
	public void FixState()
	{
		// A vertex counts as used if any external connection's edge in its owning mesh is used; no
		// connections means unused.
		this.used = (from c in this.outsideConnectionList where c.owner.edges[c.index].used select c).Any<ExternalConnection>();
	}
	
	// Disconnect the vertices
	public static void Disconnect(PolygonVertex a, PolygonVertex b)
	{
	}
	
	// Clean-up vertex connections that are not needed any more
	public void Clean()
	{
	}
}
