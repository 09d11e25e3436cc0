using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gathers the sphere colliders present on the rope's nodes when constructed; nodes added later are
/// not picked up.
/// </summary>
public class RopeCollision {
    
    Rope rope;
    List<SphereCollider> colliders = null;
    
    public RopeCollision( Rope rope ) {
        this.rope = rope;
        InitColliders();
    }
    
    public bool IsTrigger {
        set {
            foreach ( SphereCollider collider in colliders ) {
                collider.isTrigger = value;
            }
        }
    }
    
    public int Layer {
        set {
            foreach ( SphereCollider collider in colliders ) {
                collider.gameObject.layer = value;
            }
        }
    }

    /// <summary>
    /// Nodes without a SphereCollider are skipped, so the list may be shorter than the node count.
    /// </summary>
    private void InitColliders() {
        colliders = new List<SphereCollider>( rope.Nodes.Count );
        foreach ( Transform t in rope.Nodes ) {
            if ( t.GetComponent<SphereCollider>() != null ) {
                colliders.Add( t.GetComponent<SphereCollider>() );
            }
        }
    }
    
    public void Update() {
    }
}
