using UnityEngine;

//rotation for props
public class Rotate : MonoBehaviour {
	
	public float Y_Rot;		//rotation speed
	public float Z_Rot;
	
	// Update is called once per frame
	void Update () {
		// Speeds are in degrees per second, scaled by frame time.
		transform.Rotate(0,Y_Rot*Time.deltaTime,Z_Rot*Time.deltaTime);
	}
}
