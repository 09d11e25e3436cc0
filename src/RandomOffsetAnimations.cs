/*
 * Holds settings for randomizing named animations: whether to vary playback speed, its factor
 * range, and a read-only current factor.
 */
using UnityEngine;

// Randomize animation beginning times
public class RandomOffsetAnimations : MonoBehaviour {
	public Animation animation;
	public string[] animationsToRandomize;
	public bool randomizePlaybackSpeed;
	public float minimumSpeedFactor;
	public float maximumSpeedFactor;
	private float _speedFactor;
	public float speedFactor {
		get {
			return this._speedFactor;
		}
		private set {
		}
	}
}
