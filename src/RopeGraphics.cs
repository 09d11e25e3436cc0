using UnityEngine;
using System.Collections.Generic;

public partial class RopeGraphics {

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
	
	public void Update() {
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
