using UnityEngine;

public class ExtraRotator : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Multiplying by timeScale on top of deltaTime makes the spin scale with the square of
		// timeScale: at timeScale 0.5 it turns at a quarter of 90 degrees per second.
		transform.Rotate(new Vector3(90 * Time.timeScale,0,0) * Time.deltaTime);
	}
}
