using UnityEngine;

public class ExtraRotator : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// deltaTime already follows timeScale.
		transform.Rotate(new Vector3(90,0,0) * Time.deltaTime);
	}
}
