/*
 * Cubic Bezier curve from origin through handles point1 and point2 to destination. PointAt
 * evaluates it, and the Curve base samples it with samples points to measure its length, which is
 * then cached.
 */
using UnityEngine;
using System;

[Serializable]
public class Bezier : Curve {
	protected float lengthPrecision=10000f;
	
	/// <summary>
	/// -1 marks the length as not yet measured; once filled it is not recomputed, even if the
	/// control points change later.
	/// </summary>
	private float len=-1;
    
	public Bezier(Vector3 org,Vector3 p1,Vector3 p2,Vector3 dest){
		origin=org;
		point1=p1;
		point2=p2;
		destination=dest;
	}
	
	public Bezier(Vector3 org,Vector3 p1,Vector3 p2,Vector3 dest, float precision){
		origin=org;
		point1=p1;
		point2=p2;
		destination=dest;
		this.lengthPrecision = precision;
	}
	
	/// <summary>
	/// The sample count is the precision truncated to int, 10000 by default.
	/// </summary>
	protected override int samples { get { return (int)lengthPrecision; } }

	public override float GetLength(){
		if(len < 0)
			len = base.GetLength();
		return len;
	}

	protected override Vector3 PointAt(float t){
		float u = 1f - t;
		// Bernstein form: at t = 0.5 the four weights are 0.125, 0.375, 0.375 and 0.125.
		return u * u * u * origin + 3f * u * u * t * point1 + 3f * u * t * t * point2 + t * t * t * destination;
	}

	public override Curve Flipped(){
		// Reversing the four points gives the same shape run from destination back to origin, with
		// the same precision.
		return new Bezier(destination, point2, point1, origin, lengthPrecision);
	}
	
	public override void DrawGizmos(Vector3 position, int density){
		Gizmos.color=Color.red;
		for(float i=0;i<=density;i+=1f){
			Vector3 start = Vector3.Lerp(position + origin, 
			                             position + point1, i/density);  
			
			Vector3 mid=Vector3.Lerp(position + point1, 
			                         position + point2, i/density);
			
			Vector3 end = Vector3.Lerp(position + point2, 
			                           position + destination, i/density);
			start=Vector3.Lerp(start,mid, i/density);
			mid=Vector3.Lerp(mid,end, i/density);
			
			// For each step t = i/density, draws a segment from the second-level de Casteljau
			// point to the curve point at t.
			Gizmos.DrawLine(start,Vector3.Lerp(start,mid,i/density));              
		}
	}
}
