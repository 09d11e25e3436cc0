using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds a list of points set in the inspector.
/// Made with new, it ties two objects with a piece of a broken rope: the piece's points are laid
/// anew from one object to the other, and SetMode gives the tie its length.
/// </summary>
public class RopeConnector : MonoBehaviour {
	public List< Transform > points = null;

	GameObject from;
	GameObject to;
	SpringJoint joint;

	public RopeConnector() {
	}

	/// <summary>
	/// The piece's own nodes are kept as the points and laid evenly from a to b.
	/// </summary>
	public RopeConnector( GameObject a, GameObject b, ref List< Transform > nodes ) {
		from = a;
		to = b;
		points = nodes;
		for ( int i = 0; i < nodes.Count; ++i )
			nodes[i].position = Vector3.Lerp( a.transform.position, b.transform.position, nodes.Count > 1 ? i / (float)( nodes.Count - 1 ) : 0f );
	}

	/// <summary>
	/// Ties the two objects by a spring that keeps them between minDistance and maxDistance apart,
	/// breaking above breakForce; enableCollision lets the two collide with each other.
	/// </summary>
	public void SetMode( float minDistance, float maxDistance, float breakForce, bool enableCollision ) {
		if ( joint == null )
			joint = from.AddComponent< SpringJoint >();
		joint.connectedBody = to.rigidbody;
		joint.minDistance = minDistance;
		joint.maxDistance = maxDistance;
		joint.breakForce = breakForce;
		joint.enableCollision = enableCollision;
	}
}
