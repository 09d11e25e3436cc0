using UnityEngine;

/// <summary>
/// Implementations report length and bounds and can return a flipped curve.
/// </summary>
public interface Curve {
	float length { get; }

	float Reparameterize(float time, int iterations);

	Bounds Boundingbox(int iterations);

	Curve Flipped();
}
