/*
 * Contract for an object that follows a Transform, stops, and updates when asked.
 */
using UnityEngine;

public interface IFollower 
{
    void Follow(Transform t);
    void StopFollowing();
	void PerformUpdate();
}
