/*
 * Helpers that move a set of transforms so one world coordinate matches across them. The Pivot
 * methods copy the first element's position on one axis. SpaceEvenly spreads the rest outward from
 * the first. The Bounds methods line up a chosen point of each object's collider bounds instead of
 * its pivot. Every method enumerates its argument several times, so a lazily built sequence must
 * yield the same transforms, in the same order, on each pass.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public static class Align {
	public static void PivotX(IEnumerable<Transform> transforms) {
		// Every position is recorded before any move, though only the first element's value is
		// used.
		Dictionary<Transform,float> xPos = new Dictionary<Transform,float>();
		foreach(Transform t in transforms)
			xPos[t] = t.position.x;
		// Each transform takes the x of the first element.
		foreach(Transform t in transforms)
			t.position = t.position.WithX(xPos[transforms.First()]);
		
	}
	public static void PivotY(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> yPos = new Dictionary<Transform,float>();
		foreach(Transform t in transforms)
			yPos[t] = t.position.y;
		// Same rule as PivotX: every transform takes the first element's value.
		foreach(Transform t in transforms)
			t.position = t.position.WithY(yPos[transforms.First()]);

	}
	public static void PivotZ(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> zPos = new Dictionary<Transform,float>();
		foreach(Transform t in transforms)
			zPos[t] = t.position.z;
		// Same rule as PivotX: every transform takes the first element's value.
		foreach(Transform t in transforms)
			t.position = t.position.WithZ(zPos[transforms.First()]);
	}
	
	public static void SpaceEvenly(IEnumerable<Transform> transforms) {
		// An empty set does nothing.
		if(transforms.Count() <= 0) return;
		Vector3 offsetFeeler = transforms.First().position;
		// The distance from the first element to itself is zero and OrderBy is stable, so this
		// picks transforms.First(), even when another transform shares its position.
		Transform first = transforms.OrderBy(t => Vector3.Distance(t.position, offsetFeeler)).First();
		Vector3 originalFirstPosition = first.position;
		// The rest come nearest first. others.Last() is the farthest and is moved last, so its
		// distance stays the same for every step of the loop.
		List<Transform> others = transforms.OrderBy(t => Vector3.Distance(t.position, first.position)).Skip(1).ToList();
		int k = 0;
		// With three others at distances 1, 3 and 6, the step is 6/3 = 2, so they end at 2, 4 and
		// 6 along their own directions. A transform sitting on the first's position has a zero
		// direction and stays put.
		foreach(var t in others) {
			// The k-th nearest goes k even steps out along its own direction; the farthest keeps its
			// distance.
			t.position = originalFirstPosition + ((t.position - originalFirstPosition).normalized * Vector3.Distance(others.Last().position, originalFirstPosition) * ++k)/others.Count;
		}
	}
	
	/// <summary>
	/// Shifts each transform so its collider's bounds centre on x equals one shared value. Each
	/// transform needs a child named Body with a Collider on or below it, and a transform listed
	/// twice makes Add throw.
	/// </summary>
	public static void BoundsCenterX(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> xs = new Dictionary<Transform, float>();
		foreach(Transform t in transforms)
			xs.Add(t, t.Find("Body").GetComponentInChildren<Collider>().bounds.center.x);
		// The shared value is the recorded centre nearest the first transform's local x; with
		// centres 5 and 9 and a local x of 6, 5 is chosen.
		float x = xs.OrderBy(t => Mathf.Abs(transforms.First().localPosition.x - t.Value)).First().Value;
		// Moving by target minus current centre keeps the offset between pivot and bounds: pivot
		// 7, centre 5 and target 2 give 4, which puts the centre at 2.
		foreach(Transform t in transforms)
			t.position = t.position.WithX(t.position.x - xs[t] + x);
	}
	/// <summary>
	/// Same as BoundsCenterX on y, except that the nearest centre is judged against the first
	/// transform's world y, not its local one.
	/// </summary>
	public static void BoundsCenterY(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> ys = new Dictionary<Transform, float>();
		foreach(Transform t in transforms)
			ys.Add(t, t.Find("Body").GetComponentInChildren<Collider>().bounds.center.y);
		float y = ys.OrderBy(t => Mathf.Abs(transforms.First().position.y - t.Value)).First().Value;
		foreach(Transform t in transforms)
			t.position = t.position.WithY(t.position.y - ys[t] + y);
	}
	public static void BoundsCenterZ(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> zs = new Dictionary<Transform, float>();
		foreach(Transform t in transforms)
			zs.Add(t, t.Find("Body").GetComponentInChildren<Collider>().bounds.center.z);
		float z = zs.OrderBy(t => Mathf.Abs(transforms.First().localPosition.z - t.Value)).First().Value;
		foreach(Transform t in transforms)
			t.position = t.position.WithZ(t.position.z - zs[t] + z);
	}

	/// <summary>
	/// Same scheme as BoundsCenterX, lining up the minimum corner of the bounds so that all objects
	/// end with their low edges on one value.
	/// </summary>
	public static void BoundsMinX(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> xs = new Dictionary<Transform, float>();
		foreach(Transform t in transforms)
			xs.Add(t, t.Find("Body").GetComponentInChildren<Collider>().bounds.min.x);
		float x = xs.OrderBy(t => Mathf.Abs(transforms.First().localPosition.x - t.Value)).First().Value;
		foreach(Transform t in transforms)
			t.position = t.position.WithX(t.position.x - xs[t] + x);
	}
	public static void BoundsMinY(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> ys = new Dictionary<Transform, float>();
		foreach(Transform t in transforms)
			ys.Add(t, t.Find("Body").GetComponentInChildren<Collider>().bounds.min.y);
		float y = ys.OrderBy(t => Mathf.Abs(transforms.First().localPosition.y - t.Value)).First().Value;
		foreach(Transform t in transforms)
			t.position = t.position.WithY(t.position.y - ys[t] + y);
	}
	public static void BoundsMinZ(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> zs = new Dictionary<Transform, float>();
		foreach(Transform t in transforms)
			zs.Add(t, t.Find("Body").GetComponentInChildren<Collider>().bounds.min.z);
		float z = zs.OrderBy(t => Mathf.Abs(transforms.First().localPosition.z - t.Value)).First().Value;
		foreach(Transform t in transforms)
			t.position = t.position.WithZ(t.position.z - zs[t] + z);
	}

	/// <summary>
	/// Same scheme, lining up the maximum corner of the bounds.
	/// </summary>
	public static void BoundsMaxX(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> xs = new Dictionary<Transform, float>();
		foreach(Transform t in transforms)
			xs.Add(t, t.Find("Body").GetComponentInChildren<Collider>().bounds.max.x);
		float x = xs.OrderBy(t => Mathf.Abs(transforms.First().localPosition.x - t.Value)).First().Value;
		foreach(Transform t in transforms)
			t.position = t.position.WithX(t.position.x - xs[t] + x);
	}
	public static void BoundsMaxY(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> ys = new Dictionary<Transform, float>();
		foreach(Transform t in transforms)
			ys.Add(t, t.Find("Body").GetComponentInChildren<Collider>().bounds.max.y);
		float y = ys.OrderBy(t => Mathf.Abs(transforms.First().localPosition.y - t.Value)).First().Value;
		foreach(Transform t in transforms)
			t.position = t.position.WithY(t.position.y - ys[t] + y);
	}
	public static void BoundsMaxZ(IEnumerable<Transform> transforms) {
		Dictionary<Transform,float> zs = new Dictionary<Transform, float>();
		foreach(Transform t in transforms)
			zs.Add(t, t.Find("Body").GetComponentInChildren<Collider>().bounds.max.z);
		float z = zs.OrderBy(t => Mathf.Abs(transforms.First().localPosition.z - t.Value)).First().Value;
		foreach(Transform t in transforms)
			t.position = t.position.WithZ(t.position.z - zs[t] + z);
	}

}
