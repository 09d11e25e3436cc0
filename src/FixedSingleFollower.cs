using UnityEngine;

//! Follower component used for simple follow situations
public class FixedSingleFollower : SingleFollower {
	/// <summary>
	/// Runs each physics step, so targets moved by physics are followed without lag.
	/// </summary>
	private void FixedUpdate() {
		PerformUpdate();
	}
}
