using UnityEngine;

public static class Math {
	/// <summary>
	/// Builds up and right vectors for a forward direction. A forward parallel to world up needs
	/// another reference axis.
	/// </summary>
	public static void ComputeOrthonormalBasis(Vector3 forward, out Vector3 up, out Vector3 right) {
		up = Vector3.up;
		right = Vector3.forward;
		
		Vector3 cross = Vector3.Cross(forward, Vector3.up);
		// Exact vector equality decides this case, so a forward close to up but not equal still
		// takes the OrthoNormalize branch.
		if (cross.normalized == forward || cross.normalized == -forward) {
			// Angle too close to up
			cross = Vector3.Cross(forward, Vector3.forward);
			cross.Normalize();
			
			right = cross;
			// Up is rebuilt from right and forward, so the three vectors are perpendicular.
			up = Vector3.Cross(right, forward);
			up.Normalize();
		} else {
			// angle far enough from up
			Vector3.OrthoNormalize(ref forward, ref up, ref right);
		}
	}
}
