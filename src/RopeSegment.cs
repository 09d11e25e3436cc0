/*
 * Breaks its registered rope at this chunk when a collision's summed impact force exceeds 8. A
 * chunk registered as node 0 never breaks it.
 */
using UnityEngine;

public class RopeSegment : MonoBehaviour {
    
    private const float BreakThreshold = 8f;
    Rope rope = null;
    int node;
	
	public void Register( Rope rope, int node ) {
        this.rope = rope;
        this.node = node;
		
    }
	

    public void OnCollisionEnter( Collision collisionInfo ) {
        if ( node > 0 && collisionInfo.impactForceSum.magnitude > BreakThreshold ) {
            rope.BreakAt( node );
        }
    }
}
