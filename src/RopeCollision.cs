using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gathers the sphere colliders present on the rope's nodes when constructed; nodes added later are
/// not picked up.
/// </summary>
public class RopeCollision {
    
    Rope rope;
    List<SphereCollider> colliders = null;

    /// <summary> Raised with the two pieces when the rope breaks. </summary>
    public event RopeBreakHandler OnRopeBroken;

    // The ends the rope ties to an anchor, and when a jolt on them breaks it
    GameObject anchor;
    GameObject[] ends;
    float breakForce;
    bool breakable;
    float ignoreTime;
    float startTime;
    Vector3[] lastVelocity;
    float peakForce;
    
    public RopeCollision( Rope rope ) {
        this.rope = rope;
        InitColliders();
        rope.Broken += ( rope1, rope2 ) => { if ( OnRopeBroken != null ) OnRopeBroken( rope1, rope2 ); };
    }

    /// <summary>
    /// A rope tying endA and endB to anchor that breaks (when breakable) once either end is jolted
    /// by more than breakForce (mass times change of velocity per second), ignoreTime seconds after
    /// it was made at the earliest.
    /// </summary>
    public RopeCollision( Rope rope, GameObject anchor, GameObject endA, GameObject endB, float breakForce, bool breakable, float ignoreTime ) : this( rope ) {
        this.anchor = anchor;
        this.ends = new GameObject[] { endA, endB };
        this.breakForce = breakForce;
        this.breakable = breakable;
        this.ignoreTime = ignoreTime;
        this.startTime = Time.time;
    }

    /// <summary>
    /// Measures the largest jolt on the ends since the last Process.
    /// </summary>
    public void Preprocess() {
        peakForce = 0f;
        if ( ends == null || lastVelocity == null )
            return;
        for ( int i = 0; i < ends.Length; ++i ) {
            Rigidbody body = ends[i].rigidbody;
            float force = body.mass * ( body.velocity - lastVelocity[i] ).magnitude / Time.fixedDeltaTime;
            peakForce = Mathf.Max( peakForce, force );
        }
    }

    /// <summary>
    /// Breaks the rope in its middle when the jolt was too strong, then keeps the ends' velocities.
    /// </summary>
    public void Process() {
        if ( ends == null )
            return;
        if ( breakable && !rope.IsBroken && Time.time - startTime >= ignoreTime && peakForce > breakForce )
            rope.BreakAt( rope.Nodes.Count / 2 );
        lastVelocity = new Vector3[ ends.Length ];
        for ( int i = 0; i < ends.Length; ++i )
            lastVelocity[i] = ends[i].rigidbody.velocity;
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
