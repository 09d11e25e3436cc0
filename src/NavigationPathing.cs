using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Class for performing Hierarchical A* pathing.
/// </summary>
public class NavigationPathing : MonoBehaviour 
{	
	public NavigationEntity navigationEntity;
	
	// How many nodes to go ahead in the path when calculating the movement vector
	public int lookAheadAmount;	
	
	// The amount of offset to the cornering
	public float corneringMargin = 2;
	
	// The list of all the reachable polygons from a point
	public List<NavigationPolygon> reachablePolygons
	{
		get { return _reachablePolygons; }
		private set { }
	}
	private List<NavigationPolygon> _reachablePolygons;	
	
	// Path line
	Line currentLine;
	
	
	// update the reachable polygons
	public void OnNavMeshUpdated(NavigationPolygon changedPoly)
	{
		if (_reachablePolygons == null || _reachablePolygons.Count == 0)
			return;
	}
	
	#if UNITY_EDITOR
	protected void DrawDebugPath(List<IAStarNode> path)
	{
		for (int i = 0; i < path.Count; ++i)
		{
			if (i < path.Count - 1)
			{
				Debug.DrawLine(((NavigationPolygon)path[i])._center, ((NavigationPolygon)path[i + 1])._center, Color.gray);
			} else {
				Debug.DrawLine(((NavigationPolygon)path[i])._center, navigationEntity.currentPolygon._center, Color.gray);
				Debug.DrawLine(((NavigationPolygon)path[i])._center, navigationEntity.currentPolygon._center, Color.magenta);
			}
		}
	}
	
	protected void DrawDebugLine(Line line)
	{
		if (line != null)
		{
			Debug.DrawLine(line.pos, line.pos + new Vector3(0f, 0.1f, 0f), Color.red);
			Debug.DrawLine(line.pos + new Vector3(0f, 0.1f, 0f), line.pos + line.dir + new Vector3(0f, 0.1f, 0f), Color.red);
		}
	}
	#endif
}
