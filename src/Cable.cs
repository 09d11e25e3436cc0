/*
 * Draws a white line, 0.2 units wide, through the positions of the listed transforms. The line is
 * rebuilt every frame, so it follows the transforms as they move. The editor marks the last
 * transform with a red sphere.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(LineRenderer))]
public class Cable : MonoBehaviour
{
	public int				numberSamples;
	public List<Transform>	transforms;
	LineRenderer			_lineRenderer;

	protected void Awake()
	{
		// RequireComponent guarantees that a LineRenderer is present on this object.
		_lineRenderer		= (LineRenderer)GetComponent(typeof(LineRenderer));
		_lineRenderer.SetColors(Color.white, Color.white);
		_lineRenderer.SetWidth(0.2f, 0.2f);
		_lineRenderer.material.color = Color.white;
	}

	protected void Update()
	{
		ResamplePositions();
	}

	/// <summary>
	/// One vertex of the line per transform, at its position.
	/// </summary>
	void ResamplePositions()
	{
		// With no transforms, the vertices are left as they were on the last frame that had some.
		if(transforms == null || transforms.Count == 0)
			return;		
		
		// The vertex count is set before the positions, so indices 0 to Count-1 are valid. It also
		// follows the list when transforms are added or removed at runtime.
		_lineRenderer.SetVertexCount(transforms.Count);
		
		for(int i=0; i<transforms.Count; i++)
		{	
			_lineRenderer.SetPosition(i, transforms[i].position);
		}
	}

	// Mark the end point of the path.
	protected void OnDrawGizmosSelected()
	{
		if(transforms == null || transforms.Count == 0)
			return;
		
		for(int i=0; i<transforms.Count; i++)
		{	
			// Only the last index draws anything. With five transforms, only transforms[4] gets
			// the radius-2 sphere.
			if(i == transforms.Count - 1)
			{
				Gizmos.color = Color.red;
				Gizmos.DrawWireSphere(transforms[i].position, 2f);
				// The gizmo colour is set back to white, so later gizmo drawing is not tinted red.
				Gizmos.color = Color.white;
				
				break;
			}
		}
	}
}
