using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Draws a line through nodes assigned in the inspector, with no physics.
/// </summary>
public class RopeTest2 : MonoBehaviour {

    public List<Transform> nodes;
    RopeGraphics ropeGraphics;

	// Use this for initialization
	void Start () {
        ropeGraphics = new RopeGraphics( nodes );
        ropeGraphics.NumberSamples = 30;
        ropeGraphics.Width = .004f;
	}
	
	// Update is called once per frame
	void Update () {
        ropeGraphics.Update();
	}
}
