using UnityEngine;

//! Base class for follower objects
public abstract class Follower : MonoBehaviour, IFollower {
	//! Follow logic (any object follows anything)
	public abstract void Follow(Transform t);
	//! Stop Follow logic (no object follows nothing)
	public abstract void StopFollowing();
	//! Update method for followers -- this will need to be called by classes that extend Follower
	public abstract void PerformUpdate();

	//! internal reference to the "transform" variable for this object: this->transform
	private Transform _trans;
}
