using UnityEngine;

using System.Collections.Generic;

/// <summary>
/// A chain of rigidbody nodes joined by CharacterJoints between a start handle and an optional end
/// handle; it can be split once into two node lists.
/// Made with new from handles, or added as a component that grows nSegments nodes, ropeLength long,
/// down from ropeSegment.
/// </summary>
public class Rope : MonoBehaviour {
	
	// Swing Rope
    // ----------------------------------------------------------------------

    public event RopeBreakHandler Broken;

    private GameObject extraNode = null;
	public List<Transform> Nodes { get; private set; }
	public List<CharacterJoint> Links { get; private set; }
    public bool IsBroken { get; private set; }

    // The component form (set before the rope is built)
    public float ropeLength;
    public int nSegments;
    public bool onlyInCollisions;
    public GameObject ropeSegment;
    public byte[] architecture;
    /// <summary> The far end is held still (kinematic). </summary>
    public bool lockConnect;

    /// <summary> The last node of the rope grown from ropeSegment (built on first use). </summary>
    public GameObject connectedSegment {
        get {
            if ( Nodes == null )
                Build();
            return Nodes[ Nodes.Count - 1 ].gameObject;
        }
    }

    public Rope() {
    }

    void Start() {
        if ( Nodes == null && ropeSegment != null )
            Build();
    }

    /// <summary>
    /// Grows nSegments rope chunks from ropeSegment, evenly down along ropeLength, and links them.
    /// </summary>
    void Build() {
        int n = Mathf.Max( 1, nSegments );
        Nodes = new List<Transform>( n + 1 );
        Nodes.Add( ropeSegment.transform );
        Vector3 step = Vector3.down * ( ropeLength / n );
        for ( int i = 1; i <= n; ++i )
            Nodes.Add( MakeChunk( i, ropeSegment.transform.position + step * i, i ) );
        InitLinks();
        if ( lockConnect )
            Nodes[ Nodes.Count - 1 ].rigidbody.isKinematic = true;
    }

    /// <summary>
    /// A rope of numLinks + 1 chunks gathered at start (Phase 5 ties its pieces to the players when
    /// it breaks). A breakable rope breaks where a chunk is hit hard.
    /// </summary>
    public Rope( Transform start, int numLinks, bool breakable ) {
        Nodes = new List<Transform>( numLinks + 1 );
        // Chunks registered as node 0 never break.
        for ( int i = 0; i <= numLinks; ++i )
            Nodes.Add( MakeChunk( i, start.position, breakable ? i : 0 ) );
        InitLinks();
    }

    Transform MakeChunk( int i, Vector3 position, int node ) {
        GameObject chunk = (GameObject)MonoBehaviour.Instantiate( Resources.Load< GameObject >( "Prefabs/RopeChunk" ), position, Quaternion.identity );
        chunk.name = "RopeNode" + i;
        RopeSegment segment = chunk.GetComponent<RopeSegment>();
        if ( segment != null )
            segment.Register( this, node );
        return chunk.transform;
    }

    /// <summary>
    /// The start handle is required; a null end handle makes the rope hang toward whatever a
    /// downward raycast hits.
    /// </summary>
    public Rope( Joint startHandle, Joint endHandle, int numLinks ) {
        InitNodes( startHandle, endHandle, numLinks );
        InitLinks();
    }
	
	/// <summary>
	/// The property setters below write to every node, so each node needs a rigidbody.
	/// </summary>
	public bool UseGravity {
		set {
            foreach ( Transform node in Nodes ) {
                node.rigidbody.useGravity = value;
			}
		}
	}
	
	public float Drag { 
		set {
            foreach ( Transform node in Nodes ) {
						node.rigidbody.drag = value;
				}
		}
	}
	
	public float AngularDrag { 
		set {
            foreach ( Transform node in Nodes ) {
						node.rigidbody.angularDrag = value;
				}
		}
	}

    public float Mass {
        set {
            foreach ( Transform node in Nodes ) {
                node.rigidbody.mass = value;
            }
        }
    }
	
	/// <summary>
	/// Capacity is numLinks + 3, enough for both handles, the links and spare room; intermediate
	/// nodes are inserted from index 1, so the end handle ends up last.
	/// </summary>
	private void InitNodes( Joint startHandle, Joint endHandle, int numLinks ) {
        Nodes = new List<Transform>( numLinks + 3 );
        if ( startHandle != null ) {
            Nodes.Add( startHandle.transform );
		}
        bool useCapsule = false;
        Vector3 end = Vector3.zero;
        // With no end handle the end point stays at the origin unless the raycast hits something
        // that is not a capsule.
        if ( endHandle == null ) {
            RaycastHit hit;
            if ( Physics.Raycast( startHandle.transform.position, Vector3.down, out hit ) ) {
                CapsuleCollider capsule = hit.collider as CapsuleCollider;
                if ( capsule == null ) {
                    end = hit.point;
                }
            }
            extraNode = (GameObject)MonoBehaviour.Instantiate( Resources.Load( "Prefabs/Ropes/FallStartHandle" ) );
            useCapsule = true;
        }
        else
            Nodes.Add( endHandle.transform );
		
		Vector3 ropeStart = startHandle.transform.position;
        Vector3 ropeEnd = endHandle != null ? endHandle.transform.position : end;
		
		// With numLinks of 0 or 1 no chunks are created and the rope is only its handles.
		for ( int i = 1; i < numLinks; ++i ) {
            Vector3 ropePos = Vector3.zero;
            // For the last node of a hanging rope, numLinks 4 with start (0,8,0) and end (0,0,0)
            // gives (0,1,0).
            if ( i == numLinks - 1 && extraNode != null )
                ropePos = ( ropeStart + ropeEnd ) / numLinks / 2;
            else
                ropePos = ropeStart + i * ( ropeEnd - ropeStart ) / ( numLinks - 1 ) ;
            GameObject chunk = (GameObject)MonoBehaviour.Instantiate( Resources.Load< GameObject >( "Prefabs/RopeChunk" ), ropePos, Quaternion.identity );
			chunk.name = "RopeNode" + i;
			Nodes.Insert( i, chunk.transform );
			if ( chunk.GetComponent<RopeSegment>() != null )
				chunk.GetComponent<RopeSegment>().Register( this, i );
		}
        if ( useCapsule ) {
            // Puts the extra node halfway between the first node and the second-to-last node.
            extraNode.transform.position = Nodes[0].position * .5f + Nodes[ Nodes.Count - 2 ].position * .5f;
        }

    }

    /// <summary>
    /// Expects every node after the first to already carry a CharacterJoint, which GetComponent
    /// returns rather than adds.
    /// </summary>
    private void InitLinks() {
        Links = new List<CharacterJoint>( Nodes.Count );
        // Index 1 is read below, so at least two nodes are required.
        if ( Nodes.Count > 0 ) {
            // Start handle
            CharacterJoint j = Nodes[0].gameObject.AddComponent<CharacterJoint>();
            // If the first node has no RopeSegment it stays unconnected, and gravity is switched
            // off for the whole rope.
            bool canConnect = Nodes[0].gameObject.GetComponent<RopeSegment>() != null;
            j.connectedBody = canConnect ? Nodes[1].rigidbody : null;
            if ( !canConnect )
			    UseGravity = false;
            Links.Add( j );

            // Middle links
            for ( int i = 1; i < Nodes.Count - 1; ++i ) {
				j = Nodes[i].gameObject.GetComponent<CharacterJoint>();
                j.connectedBody = Nodes[i+1].rigidbody;
                j.anchor = Vector3.zero;
                Links.Add( j );
            }

            // End handle
            j = Nodes[ Nodes.Count - 1 ].gameObject.GetComponent<CharacterJoint>();
            // The last joint links back to its neighbour rather than forward, because nothing
            // follows it.
            j.connectedBody = Nodes[Nodes.Count-2].rigidbody;
            Links.Add( j );
        }
    }
	
	/// <summary>
	/// Only interior nodes can break; the first and last node indices are ignored.
	/// </summary>
	public void BreakAt( int node ) {
        if ( node > 0 && node < Nodes.Count - 1 ) {
			List<Transform> rope1 = Nodes.GetRange( 0, node );
            // For 6 nodes and node 2: rope1 holds nodes 0..1 and rope2 holds nodes 2..5.
            List<Transform> rope2 = Nodes.GetRange( node, Nodes.Count - node );
			
            // Remove the joint between the two ropes
			MonoBehaviour.Destroy( Nodes[ node - 1 ].GetComponent< CharacterJoint >() );
			
			// Listeners get the two pieces, which live on.
			IsBroken = true;
            if ( Broken != null )
                Broken( rope1, rope2 );
		}
	}
	
    /// <summary>
    /// Destroys all node GameObjects, handles included, along with the extra node.
    /// </summary>
    public void Remove() {
        foreach ( Transform node in Nodes ) {
            MonoBehaviour.Destroy( node.gameObject );
        }
		if ( extraNode != null )
			MonoBehaviour.Destroy( extraNode );
    }
}
