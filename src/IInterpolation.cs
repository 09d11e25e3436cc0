/*
 * Applies interpolated state to a Transform for a time given as a double.
 */
using UnityEngine;

public interface IInterpolation {
	void Apply(Transform trans, double currentTime);
}
