/*
 * Holds a turn rate and an initial velocity, and accepts an angular velocity.
 */
using UnityEngine;

public class SandraPanicBehaviour : MonoBehaviour {

	public float DegreesPerSecond;

	public float initialVelocity { get; set; }

	public Vector3 angularVelocity {
		set {
		}
	}

	private void Start() {
	}

	private void Update() {
	}
}
