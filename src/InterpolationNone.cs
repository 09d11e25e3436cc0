/*
 * Implements IInterpolation; Write stores nothing, and Apply leaves the transform unchanged.
 */
using UnityEngine;

public class InterpolationNone : IInterpolation
{
	public void Write(Vector3 pos, Quaternion rot, double timestamp)
	{
	}

	public void Apply(Transform trans, double currentTime)
	{
	}
}
