using UnityEngine;

public static class Math {
	/// <summary>
	/// Builds up and right vectors for a forward direction. A forward parallel to world up needs
	/// another reference axis.
	/// </summary>
	public static void ComputeOrthonormalBasis(Vector3 forward, out Vector3 up, out Vector3 right) {
		up = Vector3.up;
		right = Vector3.Cross(up, forward);
		
		Vector3 cross = Vector3.Cross(forward, Vector3.up);
		// The cross product vanishes when forward is parallel to up.
		if (cross == Vector3.zero) {
			// Angle too close to up
			cross = Vector3.Cross(forward, Vector3.forward);
			cross.Normalize();
			
			right = cross;
			// Up is rebuilt from forward and right, so the three vectors are perpendicular and right
			// stays Cross(up, forward).
			up = Vector3.Cross(forward, right);
			up.Normalize();
		} else {
			// angle far enough from up
			Vector3.OrthoNormalize(ref forward, ref up, ref right);
		}
	}
}
