using UnityEngine;

/// <summary>
/// Destroys its own GameObject about half a second after Start, checked once per frame.
/// </summary>
public class DestroyDebugSelf : MonoBehaviour {

	float startTime;


	// Use this for initialization
	void Start () {
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		float life = Time.time - startTime;

		// Compared against Time.time, so the half second is scaled time and pauses while timeScale
		// is zero.
		if (life > .5f) {
			Destroy(gameObject);
		}
	}
}
