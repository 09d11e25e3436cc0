using UnityEngine;

//! Base implementation of a single target follower object
public class SingleFollower : Follower {
	//! Transform object to follow
	public Transform follow;

	//! Whether or not to match translation
	public bool translate;
	//! Whether or not to match rotation
	public bool rotate;
	//! Whether or not to match scale
	public bool scale;

	/// <summary>
	/// With no target, each flag picks the one property that is copied.
	/// </summary>
	public override void PerformUpdate() {
		if(follow == null)
			return;
		if(translate)
			transform.position = follow.position;
		if(rotate)
			transform.rotation = follow.rotation;
		if(scale)
			transform.localScale = follow.localScale;
	}

	public override void Follow(Transform t) {
		follow = t;
	}

	public override void StopFollowing() {
		follow = null;
	}
}
