using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A line drawn through rope nodes. Made with new for a node list or for a cable from an anchor
/// (DrawRope), or added as a component that draws the rope of ropeSegment's Rope.
/// </summary>
public partial class RopeGraphics : MonoBehaviour {

	// Rope graphics
	private List<Transform> nodes;
	public LineRenderer line  = null;
	private GameObject ropeGraphicGO = null;
	private int numberSamples = 0; // Increase this for better graphics
	/// <summary>
	/// Only the end width is set; the start width is fixed at 0.04.
	/// </summary>
	public float Width { set { line.SetWidth( 0.04f, value ); } }
	public int NumberSamples { 
		set{
			// Fewer than two samples cannot form a line, so the value is clamped to at least 2.
			numberSamples = Mathf.Max( 2, value );
			MakeRope();
		}
	}
	
	// The component form
	public Material material;
	/// <summary> Width of the line. </summary>
	public float scaleFactor = 1f;
	public GameObject ropeSegment;
	public GameObject connectedSegment;

	/// <summary> The cable's line object (the anchor form). </summary>
	public GameObject _cable;
	private Transform anchor;

	public RopeGraphics() {
	}

	/// <summary>
	/// A cable of numberSamples points hanging from anchor, drawn by DrawRope.
	/// </summary>
	public RopeGraphics( Transform anchor, Rope rope, int numberSamples, float width, Material material ) {
		this.anchor = anchor;
		this.numberSamples = Mathf.Max( 2, numberSamples );
		ropeGraphicGO = (GameObject)Object.Instantiate( (GameObject)Resources.Load( "Prefabs/Ropes/Rope Line" ) );
		_cable = ropeGraphicGO;
		SetNodes( rope.Nodes );
		Width = width;
		if ( material != null )
			SetMaterial( material );
	}

	/// <summary>
	/// Lays the cable from a through the anchor to b (a parabola through the anchor at its middle).
	/// </summary>
	public void DrawRope( Transform a, Transform b ) {
		if ( line == null )
			return;
		Vector3 control = 2f * anchor.position - ( a.position + b.position ) / 2f;
		for ( int i = 0; i < numberSamples; ++i ) {
			float t = i / (float)( numberSamples - 1 );
			line.SetPosition( i, ( 1 - t ) * ( 1 - t ) * a.position + 2 * ( 1 - t ) * t * control + t * t * b.position );
		}
	}

	/// <summary>
	/// Takes the line renderer of the line object and gives it numberSamples points.
	/// </summary>
	void MakeRope() {
		line = (LineRenderer)ropeGraphicGO.GetComponent( typeof( LineRenderer ) );
		line.SetVertexCount( numberSamples );
		Update();
	}

	public RopeGraphics( List<Transform> nodes ) {
        ropeGraphicGO = (GameObject)Object.Instantiate( (GameObject)Resources.Load( "Prefabs/Ropes/Rope Line" ) );
		SetNodes( nodes );
	}
	
	public void SetMaterial( Material material ) {
		((LineRenderer)ropeGraphicGO.GetComponent( typeof( LineRenderer ) ) ).renderer.material = material;
	}
	
	/// <summary>
	/// Clears the line reference before rebuilding, so Hide and Unhide do nothing until MakeRope
	/// assigns it again.
	/// </summary>
	public void SetNodes( List<Transform> nodes ) {
		this.nodes = nodes;
		line = null;
		MakeRope();
	}
	
	/// <summary>
	/// Puts the line's points evenly along the nodes (straight between nodes).
	/// </summary>
	public void Update() {
		if ( nodes == null && ropeSegment != null && ropeSegment.GetComponent<Rope>() != null && ropeSegment.GetComponent<Rope>().Nodes != null ) {
			// The component form: the rope is known once it has been built.
			ropeGraphicGO = (GameObject)Object.Instantiate( (GameObject)Resources.Load( "Prefabs/Ropes/Rope Line" ) );
			numberSamples = Mathf.Max( 2, ropeSegment.GetComponent<Rope>().Nodes.Count );
			SetNodes( ropeSegment.GetComponent<Rope>().Nodes );
			Width = scaleFactor;
			if ( material != null )
				SetMaterial( material );
		}
		if ( line == null || nodes == null || nodes.Count == 0 || anchor != null )
			return;
		for ( int i = 0; i < numberSamples; ++i ) {
			float f = numberSamples > 1 ? i * ( nodes.Count - 1 ) / (float)( numberSamples - 1 ) : 0f;
			int k = Mathf.Min( (int)f, nodes.Count - 1 );
			Vector3 p = k + 1 < nodes.Count ? Vector3.Lerp( nodes[k].position, nodes[k + 1].position, f - k ) : nodes[k].position;
			line.SetPosition( i, p );
		}
	}
	
	public void Unhide() {
		if ( line != null )
			line.enabled = true;
	}
	
	public void Hide() {
		if ( line != null )
			line.enabled = false;
	}
	
	/// <summary>
	/// Destroys only the LineRenderer component, not the instantiated line object.
	/// </summary>
	public void Remove() {
		if ( line != null )
			MonoBehaviour.Destroy( line );
	}
}
