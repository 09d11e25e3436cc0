using System;

//! Used for minimum and maximum game value ranges
[Serializable]
public class Range {
	//! Lowest number allowed of the given range
	public float minDistance;
	//! Highest number allowed of the given range
	public float maxDistance;

	public Range() {
	}

	/// <summary>
	/// Nothing checks that min is at most max.
	/// </summary>
	public Range(float minDistance, float maxDistance) {
		this.minDistance = minDistance;
		this.maxDistance = maxDistance;
	}
}
