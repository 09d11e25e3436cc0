/*
 * Builds a test rope between two joints and draws it as a 30-point line; after a break it draws
 * the two pieces with two lines. The graphics are made with new, so they update only because this
 * Update calls them.
 */
using UnityEngine;
using System.Collections.Generic;

// Test script to create and manage a rope

public class RopeTest : MonoBehaviour
{
    public Joint    startHandle = null;
    public Joint    endHandle = null;
    
    Rope            rope;
    RopeGraphics    ropeGraphics;
    RopeGraphics    ropeGraphics2;
    RopeCollision    ropeCollision;
	
	public int ropeLayer = 0;
    
    
    void Start()
    {
        // Rope
        rope = new Rope( startHandle, endHandle, 0 );
        rope.Broken += new RopeBreakHandler( HandleBroken );
        
        // Ropegraphics
        ropeGraphics = new RopeGraphics( rope.Nodes );
        ropeGraphics.NumberSamples = 30;
        // Width sets only the line's end width; the start width stays 0.04.
        ropeGraphics.Width = .004f;
    }
    
    
    void HandleBroken( List<Transform> rope1, List<Transform> rope2 ) {
        // Update rope graphics after the rope has broken
        ropeGraphics.SetNodes( rope1 );
        if ( ropeGraphics2 == null )
            ropeGraphics2 = new RopeGraphics( rope2 );
        else
            ropeGraphics2.SetNodes( rope2 );
		
		// If rope2 holds nodes 2 to 5, the start joint is tied to node 4, the one before the last.
		startHandle.connectedBody = rope2[ rope2.Count - 2 ].rigidbody;
    }
    
    
    void Update()
    {
        ropeGraphics.Update();
        if ( ropeGraphics2 != null )
        {
            ropeGraphics2.Update();
        }
    }
    
    
    void FixedUpdate()
    {
        if ( ropeCollision != null )
            ropeCollision.Update();
    }
}
