using UnityEngine;

/// <summary>
/// Implementations report length and bounds and can return a flipped curve.
/// The base of Bezier, Line and CompoundedCurve: they give a point at a curve parameter, the rest
/// is worked out here from sampled points.
/// </summary>
public abstract class Curve : ICurve {
	public Vector3 origin, point1, point2, destination;

	/// <summary>
	/// Points sampled along the curve at even parameter steps (cache of GetLength; null until made).
	/// </summary>
	public Vector3[] points;

	/// <summary>
	/// The point at curve parameter t (0 at origin, 1 at destination).
	/// </summary>
	protected abstract Vector3 PointAt(float t);

	public abstract Curve Flipped();

	ICurve ICurve.Flipped() { return Flipped(); }

	public virtual void DrawGizmos(Vector3 position, int density) { }

	/// <summary>
	/// Number of steps the sampled points use.
	/// </summary>
	protected virtual int samples { get { return 100; } }

	public float length { get { return GetLength(); } }

	public virtual float GetLength() {
		Sample();
		float l = 0f;
		for(int i = 1; i < points.Length; i++)
			l += (points[i] - points[i - 1]).magnitude;
		return l;
	}

	void Sample() {
		if(points != null) return;
		points = new Vector3[samples + 1];
		for(int i = 0; i <= samples; i++)
			points[i] = PointAt(i / (float)samples);
	}

	/// <summary>
	/// byDistance: time is a distance along the curve (0 to length); otherwise the curve parameter
	/// (0 to 1).
	/// </summary>
	public virtual Vector3 GetPointAtTime(bool byDistance, float time) {
		float len = GetLength();
		return PointAt(byDistance ? Reparameterize(len > 0 ? time / len : 0f, 20) : time);
	}

	/// <summary>
	/// The parameter at which the length from the origin is time (0 to 1) times the curve's length,
	/// found by bisection over the sampled points.
	/// </summary>
	public float Reparameterize(float time, int iterations) {
		Sample();
		float target = Mathf.Clamp01(time) * GetLength();
		float acc = 0f;
		for(int i = 1; i < points.Length; i++) {
			float seg = (points[i] - points[i - 1]).magnitude;
			if(acc + seg >= target) {
				// Refine inside the step between the two samples.
				float lo = (i - 1) / (float)samples, hi = i / (float)samples;
				for(int k = 0; k < iterations; k++) {
					float mid = (lo + hi) / 2f;
					if(acc + (PointAt(mid) - points[i - 1]).magnitude < target) lo = mid; else hi = mid;
				}
				return (lo + hi) / 2f;
			}
			acc += seg;
		}
		return 1f;
	}

	public Bounds Boundingbox(int iterations) {
		Bounds b = new Bounds(PointAt(0f), Vector3.zero);
		for(int i = 1; i <= iterations; i++)
			b.Encapsulate(PointAt(i / (float)iterations));
		return b;
	}

	/// <summary>
	/// Radius of the sphere around the curve's bounding box centre that holds the sampled points.
	/// </summary>
	public float GetBoundingSphere(int iterations) {
		Vector3 c = Boundingbox(iterations).center;
		float r = 0f;
		for(int i = 0; i <= iterations; i++)
			r = Mathf.Max(r, (PointAt(i / (float)iterations) - c).magnitude);
		return r;
	}
}
