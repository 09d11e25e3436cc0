/*
 * Exercises GUI helpers, curves, navigation meshes, ropes and small utility classes. Most tests
 * build objects in a reset scene and read results directly, or from the controls the GUI recorder
 * kept for the last frame. Drawn looks for a recorded control by its text, and Near compares
 * vectors within 0.001. GuiProbe lets a test run drawing code inside OnGUI, where GUI calls and
 * GUI.matrix apply. Objects whose components read their fields on waking are built inactive,
 * filled in, then activated.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>GUI helpers, waypoints, curves, navigation / flocking / rope, small libraries.</summary>
public class GuiAndLibrariesTests
{
	static bool Drawn(string text) { return GUIRecorder.lastFrame.Any(c => c.text == text); }

	static void Near(Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 1e-3f, expected + " != " + actual); }

	/// <summary>
	/// A minimal traveller whose travelLayers is a bitmask of layer numbers.
	/// </summary>
	class Traveller : IAStarTraveller { public int travelLayers { get; set; } }

	/// <summary>Calls an action in OnGUI.</summary>
	class GuiProbe : MonoBehaviour
	{
		public System.Action draw;
		void OnGUI() { if (draw != null) draw(); }
	}

	[Fact]
	public void MenuShowsHudValuesAndFpsOverlay_AndTheRunsTableAfterStop()
	{
		TestHost.Load("menu");
		PlayerLoop.Run(0.5f);
		Assert.True(Drawn("Debris collected"));
		// The hud command takes three values, and the third, 3, is expected to be drawn.
		Scenes.Commands["hud"](new[] { "1", "2", "3" });
		PlayerLoop.Step();
		Assert.True(Drawn("3"));
		Assert.True(Drawn("FPS: 50"));
		Assert.True(Drawn("Avg: 50"));
		Assert.True(Drawn("Run: 1"));

		Time.timeScale = 50f / 51f;     // one frame at 51 fps: the run's 28 frames average 50.04
		PlayerLoop.Step();
		Time.timeScale = 1f;
		Scenes.Commands["fps"](new[] { "stop" });
		PlayerLoop.Step();
		Assert.True(Drawn("FPS: 50"));
		Assert.True(Drawn("Final results"));
		Assert.Equal(2, GUIRecorder.lastFrame.Count(c => c.text == "50.04"));     // the run's average and the average of the runs
	}

	[Fact]
	public void FlyInAnimationMovesWhatIsDrawnFromTo()
	{
		TestHost.Reset();
		FlyInAnimation fly = new FlyInAnimation();
		float drawnAt = float.NaN;
		// The probe reads GUI.matrix's x translation between BeginAnimate and EndAnimate, so
		// drawnAt holds the offset in effect while drawing.
		new GameObject("probe").AddComponent<GuiProbe>().draw = () => { fly.BeginAnimate(); drawnAt = GUI.matrix.m03; fly.EndAnimate(); };
		// Play over 1 s from -200 to 0. At 0.5 s the offset is near -100 (-110 to -90 accepted),
		// and once the time has passed it is exactly 0.
		fly.Play(1f, -200f, 0f);
		PlayerLoop.Run(0.5f);
		Assert.InRange(drawnAt, -110f, -90f);
		PlayerLoop.Run(0.6f);
		Assert.Equal(0f, drawnAt);
	}

	[Fact]
	public void AlignedTextureIsPlacedByTheFittedSizeInsideTheRect()
	{
		TestHost.Reset();
		Texture2D tall = new Texture2D(50, 100) { name = "tall" };
		Texture2D square = new Texture2D(100, 100) { name = "square" };
		Texture2D wide = new Texture2D(100, 25) { name = "wide" };
		new GameObject("probe").AddComponent<GuiProbe>().draw = () =>
		{
			// ScaleToFit keeps the aspect ratio: tall, at 50×100 inside 200×200, becomes 100×200,
			// centred at x = 10 + (200 - 100)/2 = 60.
			Imaging.DrawTextureAligned(new Rect(10, 0, 200, 200), tall, ScaleMode.ScaleToFit, TextAnchor.MiddleCenter);
			// Square, at 100×100 inside 200×100, stays 100×100 and is pushed right to x = 100 +
			// 200 - 100 = 200.
			Imaging.DrawTextureAligned(new Rect(100, 100, 200, 100), square, ScaleMode.ScaleToFit, TextAnchor.UpperRight);
			// Wide, at 100×25 inside 200×100, becomes 200×50 and is pushed down to y = 100 + 100 -
			// 50 = 150.
			Imaging.DrawTextureAligned(new Rect(100, 100, 200, 100), wide, ScaleMode.ScaleToFit, TextAnchor.LowerCenter);
		};
		PlayerLoop.Step();
		Assert.Equal(new Rect(60, 0, 100, 200), GUIRecorder.lastFrame.Single(c => c.text == "tall").rect);
		Assert.Equal(new Rect(200, 100, 100, 100), GUIRecorder.lastFrame.Single(c => c.text == "square").rect);
		Assert.Equal(new Rect(100, 150, 200, 50), GUIRecorder.lastFrame.Single(c => c.text == "wide").rect);
	}

	[Fact]
	public void LeaderboardTestScreenDrawsItsPagingButtons()
	{
		TestHost.Reset();
		new GameObject("leaderboard").AddComponent<TestLeaderboardGUI>();
		PlayerLoop.Step();
		Assert.True(Drawn("Next"));
		Assert.True(Drawn("Prev"));
	}

	[Fact]
	public void StickyCoroutinePausesAndStops()
	{
		TestHost.Reset();
		int steps = 0;
		StickyCoroutine c = StickyCoroutineRunner.Run(Count(() => steps++));
		// After three frames, only at least two steps are required.
		PlayerLoop.RunFrames(3);
		int before = steps;
		Assert.True(before >= 2);
		// Pausing holds the count over three frames, resuming lets it grow, and stopping freezes
		// it for good.
		c.Pause();
		PlayerLoop.RunFrames(3);
		Assert.Equal(before, steps);
		c.Resume();
		PlayerLoop.RunFrames(2);
		Assert.True(steps > before);
		c.Stop();
		int stopped = steps;
		PlayerLoop.RunFrames(2);
		Assert.Equal(stopped, steps);
	}

	static System.Collections.IEnumerator Count(System.Action step)
	{
		while (true) { step(); yield return null; }
	}

	[Fact]
	public void WaypointReachedAndLeftByTag_MarkerDrawnOnAndOffScreen()
	{
		TestHost.Load("mission");
		Waypoint waypoint = GameObject.Find("GuiWaypoint").GetComponent<Waypoint>();
		List<string> seen = new List<string>();
		waypoint.OnWaypointReached += c => seen.Add("reached " + c.name);
		waypoint.OnWaypointLeft += c => seen.Add("left " + c.name);

		GameObject visitor = new GameObject("Visitor");
		visitor.transform.position = waypoint.transform.position + Vector3.right * 10;
		visitor.AddComponent<SphereCollider>().radius = 0.5f;
		visitor.AddComponent<Rigidbody>().useGravity = false;
		// The copy is made before the Player tag is set, so it stays untagged. Both objects
		// overlap the waypoint, but only Visitor should raise events.
		GameObject stranger = (GameObject)Object.Instantiate(visitor);
		stranger.name = "Stranger";
		visitor.tag = "Player";
		PlayerLoop.Step();
		visitor.transform.position = stranger.transform.position = waypoint.transform.position;
		PlayerLoop.Step();
		visitor.transform.position = waypoint.transform.position + Vector3.right * 10;
		PlayerLoop.Step();
		// Entering and leaving give exactly one reached event and one left event, both for
		// Visitor.
		Assert.Equal(new[] { "reached Visitor", "left Visitor" }, seen);

		WaypointMarkerHUD.instance.enabled = true;
		Transform cam = Camera.main.transform;
		waypoint.transform.position = cam.position + cam.forward * 30;
		PlayerLoop.Step();
		// The marker label is the rounded distance followed by m, for example 30m for a waypoint
		// 30 units ahead.
		Assert.True(Drawn(Mathf.RoundToInt(Vector3.Distance(cam.position, waypoint.transform.position)) + "m"));
		// 100 units to the right and just in front puts the waypoint off screen, so its label is
		// expected to sit against the right screen edge.
		waypoint.transform.position = cam.position + cam.right * 100 + cam.forward;
		PlayerLoop.Step();
		string distance = Mathf.RoundToInt(Vector3.Distance(cam.position, waypoint.transform.position)) + "m";
		GUIRecorder.Control edge = GUIRecorder.lastFrame.Last(c => c.text == distance);
		Assert.Equal(Screen.width, edge.rect.xMax, 1);
		waypoint.transform.position = cam.position - cam.forward * 30 - cam.up;     // behind, a little below: the bottom edge
		PlayerLoop.Step();
		distance = Mathf.RoundToInt(Vector3.Distance(cam.position, waypoint.transform.position)) + "m";
		// GUI y grows downward, so the bottom edge means yMax equals Screen.height.
		Assert.Equal(Screen.height, GUIRecorder.lastFrame.Last(c => c.text == distance).rect.yMax, 1);
	}

	[Fact]
	public void CurveObjectSequenceAndEasing()
	{
		TestHost.Reset();
		CurveObject path = new GameObject("path").AddComponent<CurveObject>();
		// Three points 2 apart along x, with handles along the line, make a straight path of
		// length 4; the point 3 along it is at x = 3.
		path.points.Add(new CurveControlPoint(new Vector3(0, 0, 0), new Vector3(0.5f, 0, 0)));
		path.points.Add(new CurveControlPoint(new Vector3(2, 0, 0), new Vector3(0.5f, 0, 0)));
		path.points.Add(new CurveControlPoint(new Vector3(4, 0, 0), new Vector3(0.5f, 0, 0)));
		CompoundedCurve curve = path.GetCurveSequence();
		Assert.Equal(4f, curve.GetLength(), 2);
		Assert.Equal(3f, curve.GetPointAtTime(true, 3f).x, 2);
		// After straight Beziers are swapped for lines with tolerance 0.01, distances along the
		// path still map to the same x.
		curve.ReplaceStraightBeziersByLines(0.01f);
		Assert.Equal(1f, curve.GetPointAtTime(true, 1f).x, 2);

		// easeInOut keeps the end points 0 and 1, and easeIn lags behind linear at 0.25.
		Assert.Equal(0f, EaserFactory.Ease(0f, EasingType.easeInOut), 3);
		Assert.Equal(1f, EaserFactory.Ease(1f, EasingType.easeInOut), 3);
		Assert.True(EaserFactory.Ease(0.25f, EasingType.easeIn) < 0.25f);
	}

	[Fact]
	public void CurveLengthAndPointAtTimeOnKnownShapes()
	{
		// A quarter of the unit circle (cubic approximation): length pi/2.
		const float k = 0.5523f;
		Bezier arc = new Bezier(new Vector3(1, 0, 0), new Vector3(1, k, 0), new Vector3(k, 1, 0), new Vector3(0, 1, 0));
		Assert.Equal(Mathf.PI / 2, arc.GetLength(), 2);
		// With true, the second argument is a distance: π/4 is half the arc, at 45 degrees, which
		// is (√0.5, √0.5).
		Vector3 half = arc.GetPointAtTime(true, Mathf.PI / 4);
		Assert.Equal(Mathf.Sqrt(0.5f), half.x, 2);
		Assert.Equal(Mathf.Sqrt(0.5f), half.y, 2);

		// Bunched control points: the parameter is not the distance.
		Bezier slow = new Bezier(Vector3.zero, Vector3.zero, Vector3.zero, new Vector3(3, 0, 0));
		// With three control points at the origin, the parameter form gives 3t³, so t = 0.5 gives
		// 0.125 × 3 = 0.375, while distance 1.5 gives x = 1.5.
		Assert.Equal(0.375f, slow.GetPointAtTime(false, 0.5f).x, 3);
		Assert.Equal(1.5f, slow.GetPointAtTime(true, 1.5f).x, 2);

		// A straight Bezier that runs back on itself, swapped for its line: later starts and the length follow.
		CompoundedCurve swapped = new CompoundedCurve(new List<Curve> { new Bezier(Vector3.zero, new Vector3(3, 0, 0), new Vector3(-1, 0, 0), new Vector3(2, 0, 0)), new Line(new Vector3(2, 0, 0), new Vector3(4, 0, 0)), new Line(new Vector3(4, 0, 0), new Vector3(6, 0, 0)) });
		// The Bezier from 0 to 2 reaches out to 3 and back to -1 but is straight, so it becomes a
		// line of length 2. With the two lines of 2 the total is 6, and distance 5 lands at x = 5.
		swapped.ReplaceStraightBeziersByLines(0.01f);
		Assert.Equal(6f, swapped.GetLength(), 3);
		Near(new Vector3(5, 0, 0), swapped.GetPointAtTime(true, 5f));

		// Two lines at a right angle, and the same path flipped.
		CompoundedCurve corner = new CompoundedCurve(new List<Curve> { new Line(Vector3.zero, new Vector3(3, 0, 0)), new Line(new Vector3(3, 0, 0), new Vector3(3, 4, 0)) });
		// 3 along x then 4 up gives length 7, and distance 5 is 2 into the second line, at
		// (3,2,0). Flipped, the path starts at (3,4,0), so 5 is 1 past the corner, at (2,0,0).
		Assert.Equal(7f, corner.length, 3);
		Near(new Vector3(3, 2, 0), corner.GetPointAtTime(true, 5f));
		Near(new Vector3(2, 0, 0), corner.Flipped().GetPointAtTime(true, 5f));
	}

	static NavigationMesh SmallMesh(out NavigationPolygon low, out NavigationPolygon high)
	{
		GameObject go = new GameObject("mesh");
		// The mesh object stays inactive while its lists are filled and is activated once they are
		// complete.
		go.SetActive(false);
		NavigationMesh mesh = go.AddComponent<NavigationMesh>();
		// Vertex 3 is the only raised vertex, at height 2.
		mesh.vertices = new List<PolygonVertex>
		{
			new PolygonVertex(mesh, new Vector3(0, 0, 0)), new PolygonVertex(mesh, new Vector3(1, 0, 0)),
			new PolygonVertex(mesh, new Vector3(0, 0, 1)), new PolygonVertex(mesh, new Vector3(1, 2, 1)),
		};
		// privateEdges holds indices into mesh.edges; edge 1, from vertex 1 to vertex 2, is shared
		// by both polygons.
		low = new NavigationPolygon { privateEdges = new List<int> { 0, 1, 2 } };
		high = new NavigationPolygon { privateEdges = new List<int> { 1, 3, 4 } };
		mesh.polygons = new List<NavigationPolygon> { low, high };
		mesh.edges = new List<PolygonEdge>
		{
			new PolygonEdge(mesh, low, 0, 1), new PolygonEdge(mesh, low, 1, 2), new PolygonEdge(mesh, low, 2, 0),
			new PolygonEdge(mesh, high, 1, 3), new PolygonEdge(mesh, high, 3, 2),
		};
		go.SetActive(true);
		return mesh;
	}

	[Fact]
	public void FlattenDropsSlopedEdgesAndLevelsTheVertices()
	{
		TestHost.Reset();
		NavigationPolygon low, high;
		NavigationMesh mesh = SmallMesh(out low, out high);
		mesh.UpdateUsedVertices();
		// Flatten is expected to drop edges 3 and 4, which climb to vertex 3, leaving high with
		// only the shared edge 1. Every vertex goes to y = 0, and vertex 3 is then no longer used.
		mesh.Flatten();
		Assert.Equal(3, mesh.edges.Count);
		Assert.All(mesh.vertices, v => Assert.Equal(0f, v.position.y));
		Assert.Equal(new List<int> { 1 }, high.privateEdges);
		mesh.UpdateUsedVertices();
		Assert.Equal(new[] { true, true, true, false }, mesh.vertices.Select(v => v.used).ToArray());
	}

	[Fact]
	public void BlockingClosesThePolygonToItsLayers_AndFlockMembersMove()
	{
		TestHost.Reset();
		NavigationPolygon low, high;
		NavigationMesh mesh = SmallMesh(out low, out high);
		GameObject blocker = new GameObject("blocker");
		blocker.SetActive(false);
		NavigationPoint point = blocker.AddComponent<NavigationPoint>();
		point.currentPolygon = low;
		point.currentMesh = mesh;
		BlockNavMeshPolygon block = blocker.AddComponent<BlockNavMeshPolygon>();
		// blockLayers lists layer numbers, while travelLayers is a mask: the walker's 1 << 2
		// matches layer 2, and the flyer's 1 << 3 does not.
		block.blockLayers = new[] { 2 };
		blocker.SetActive(true);
		PlayerLoop.Step();
		Traveller walker = new Traveller { travelLayers = 1 << 2 };
		Traveller flyer = new Traveller { travelLayers = 1 << 3 };
		block.Block();
		Assert.False(low.IsAccessibleFor(walker));
		Assert.True(low.IsAccessibleFor(flyer));
		block.Unblock();
		Assert.True(low.IsAccessibleFor(walker));

		Flock flock = new Flock();
		GameObject boid = new GameObject("boid");
		flock.Add(boid);
		IFlockMember member = flock.members.Single();
		Assert.True(member.isActive);
		// A repulse force of 50 along x is expected to move the boid by 50 × deltaTime at once.
		member.ApplyRepulseForce(new Vector3(50, 0, 0));
		Assert.Equal(50f * Time.deltaTime, boid.transform.position.x, 3);
	}

	[Fact]
	public void RopeTestBreaksOnAHardHitOnly_AndSpawnerSpawns()
	{
		TestHost.Load("mission");
		Rope rope = GameObject.Find("TestRope").GetComponentInChildren<Rope>();
		// The test rope has 11 nodes and is connected at its last one.
		Assert.Equal(11, rope.Nodes.Count);
		Assert.Same(rope.Nodes[10].gameObject, rope.connectedSegment);
		List<int> pieces = new List<int>();
		rope.Broken += (a, b) => { pieces.Add(a.Count); pieces.Add(b.Count); };

		// A hit of 2 at node 8 leaves the rope whole. A hit of 20 at node 5 breaks it into pieces
		// of 5 and 6 nodes, 11 in all, with no node destroyed.
		Scenes.RopeHit(rope, 8, 2f);
		PlayerLoop.Run(0.1f);
		Assert.False(rope.IsBroken);
		Scenes.RopeHit(rope, 5, 20f);
		PlayerLoop.Run(0.1f);
		Assert.True(rope.IsBroken);
		Assert.Equal(new List<int> { 5, 6 }, pieces);
		Assert.All(rope.Nodes, node => Assert.True(node != null));

		GameObject spawned = new GameObject("Spawned");
		GameObject spawnerObject = new GameObject("Spawner");
		spawnerObject.SetActive(false);
		PrefabsSpawner spawner = spawnerObject.AddComponent<PrefabsSpawner>();
		// Built inactive so the Prefabs list is in place when the spawner wakes; three copies
		// named Spawned(Clone) are expected.
		spawner.Prefabs = new List<PrefabsSpawner.Prefab> { new PrefabsSpawner.Prefab { Instance = spawned, NumberInstances = 3 } };
		spawnerObject.SetActive(true);
		PlayerLoop.Run(0.3f);
		Assert.Equal(3, Object.FindObjectsOfType<Transform>().Count(t => t.name == "Spawned(Clone)"));
	}

	[Fact]
	public void Phase5RopeSnapsOnAJoltAboveItsBreakForce()
	{
		TestHost.Load("mission");
		GameObject anchor = new GameObject("Anchor", typeof(Rigidbody));
		GameObject a = new GameObject("A", typeof(Rigidbody));
		GameObject b = new GameObject("B", typeof(Rigidbody));
		Rope rope = new Rope(anchor.transform, 2, true);
		RopeCollision collision = new RopeCollision(rope, anchor, a, b, 100, true, 0f);
		int broken = 0;
		collision.OnRopeBroken += (r1, r2) => broken++;
		// A first Preprocess and Process pass runs with all bodies at rest, before any velocity is
		// set.
		collision.Preprocess();
		collision.Process();
		a.rigidbody.velocity = new Vector3(1, 0, 0);     // 1 kg by 1 m/s in 0.02 s: 50 N
		collision.Preprocess();
		collision.Process();
		Assert.Equal(0, broken);
		b.rigidbody.velocity = new Vector3(0, 0, 10);    // 500 N
		collision.Preprocess();
		collision.Process();
		Assert.Equal(1, broken);
	}

	[Fact]
	public void Phase5TiesTheBrokenRopesOwnPiecesToThePlayers()
	{
		TestHost.Load("mission");
		Phase_5_Config phase5 = Scenes.MissionConfig("5").GetComponent<Phase_5_Config>();
		PlayerLoop.Step();
		phase5.player2.rigidbody.velocity = new Vector3(0, 0, 10);
		PlayerLoop.RunFrames(2);
		// Rope segment transforms beyond x = 100 are taken as phase 5's and sorted by name.
		Transform[] nodes = Object.FindObjectsOfType<RopeSegment>().Select(s => s.transform).Where(t => t.position.x > 100).OrderBy(t => t.name).ToArray();
		Assert.Equal(3, nodes.Length);
		Assert.True(Vector3.Distance(phase5.player2.transform.position, nodes[2].position) < 1f);     // 3 from the target
		Assert.True(Vector3.Distance(phase5.target.transform.position, nodes[1].position) < 1f);      // starts the second piece, not 1.5 off
	}

	[Fact]
	public void RopeBetweenHandlesLaysItsChunksFromTheStart()
	{
		TestHost.Load("mission");
		CharacterJoint start = new GameObject("Start", typeof(Rigidbody)).AddComponent<CharacterJoint>();
		CharacterJoint end = new GameObject("End", typeof(Rigidbody)).AddComponent<CharacterJoint>();
		start.transform.position = new Vector3(10, 0, 0);
		end.transform.position = new Vector3(10, 6, 0);
		// Between a start at (10,0,0) and an end 6 above it, node 1 is expected halfway, at
		// (10,3,0).
		Rope rope = new Rope(start, end, 3);
		Near(new Vector3(10, 3, 0), rope.Nodes[1].position);
	}

	[Fact]
	public void SmallLibraries()
	{
		TestHost.Reset();
		// Sorting the shuffle must give back 0 to 19, so it only reorders, with nothing lost or
		// repeated.
		List<int> shuffled = SLinq.Enumerable.Shuffle(Enumerable.Range(0, 20)).ToList();
		Assert.Equal(Enumerable.Range(0, 20), shuffled.OrderBy(i => i));

		int received = 0;
		System.Action<string> handler = s => received++;
		StaticEventDispatcher.Subscribe(handler);
		// Only the invoke made before Unsubscribe reaches the handler.
		StaticEventDispatcher.Invoke("x");
		StaticEventDispatcher.Unsubscribe(handler);
		StaticEventDispatcher.Invoke("y");
		Assert.Equal(1, received);

		// The four-part string gives build 3 from its third part, while a three-part string throws
		// ArgumentOutOfRangeException.
		Assert.Equal(3, new Version("1.2.3.4").build);
		Assert.Throws<System.ArgumentOutOfRangeException>(() => new Version("1.2.3"));
		// Setting xMax and yMax keeps x at 10 and y at 20, so the width is 40 - 10 = 30 and the
		// height is 30 - 20 = 10.
		IntRect r = new IntRect(10, 20, 5, 5) { xMax = 40, yMax = 30 };
		Assert.Equal(30, r.width);
		Assert.Equal(10, r.height);
		// Pure blue has hue 240/360 = 2/3. Out-of-range values set through the properties are
		// clamped to 0 to 1.
		Assert.Equal(2f / 3f, new HSBAColor(new Color(0, 0, 1, 1)).hue, 3);
		HSBAColor clamped = new HSBAColor(0.5f, 0.5f, 0.5f, 0.5f) { hue = -1, saturation = -1, brightness = -1, alpha = 2 };
		Assert.Equal(new[] { 0f, 0f, 0f, 1f }, new[] { clamped.hue, clamped.saturation, clamped.brightness, clamped.alpha });

		Transform[] row = Enumerable.Range(0, 4).Select(i => new GameObject("t" + i).transform).ToArray();
		row[0].position = new Vector3(5, 0, 0); row[1].position = new Vector3(6, 0, 1); row[2].position = new Vector3(7, 0, 5); row[3].position = new Vector3(8, 0, 6);
		// PivotX sets every x to the first transform's 5. After SpaceEvenly, the distances from
		// the first transform are expected to be 0, 2, 4 and 6.
		Align.PivotX(row);
		Assert.All(row, t => Assert.Equal(5f, t.position.x));
		Align.SpaceEvenly(row);
		Assert.Equal(new[] { 0f, 2f, 4f, 6f }, row.Select(t => Mathf.Round(Vector3.Distance(t.position, row[0].position) * 1000) / 1000));

		Vector3 up, right;
		// An input of length 2 still gives unit vectors. For +y, right is (1,0,0) and up is
		// (0,0,-1); for forward, right is +x; for +x, right is back and up is up.
		Math.ComputeOrthonormalBasis(new Vector3(0, 2, 0), out up, out right);
		Near(new Vector3(1, 0, 0), right);
		Near(new Vector3(0, 0, -1), up);
		Math.ComputeOrthonormalBasis(Vector3.forward, out up, out right);
		Near(Vector3.right, right);
		Math.ComputeOrthonormalBasis(Vector3.right, out up, out right);
		Near(Vector3.back, right);
		Near(Vector3.up, up);
		Assert.NotEmpty(new SerializedStructure(new List<int> { 1, 2 }).bytes);

		SwipeManager swipes = new GameObject("swipes").AddComponent<SwipeManager>();
		var handles = new List<SwipeManager.SwipeHandle>();
		// Each handle is collected once, and the list keeps the order in which swipes were first
		// reported.
		swipes.onSwipeDetected += s => { if (!handles.Contains(s)) handles.Add(s); };
		Input.SetTouches(new Touch(0, new Vector2(100, 100), TouchPhase.Began), new Touch(1, new Vector2(300, 300), TouchPhase.Began));
		PlayerLoop.Step();
		Input.SetTouches(new Touch(0, new Vector2(100 + Screen.width / 2f, 100), TouchPhase.Ended), new Touch(1, new Vector2(300, 300), TouchPhase.Stationary));
		PlayerLoop.Step();
		Input.SetTouches(new Touch(1, new Vector2(300, 300 + Screen.height / 4f), TouchPhase.Ended));     // the second finger, now the first touch, lifts
		PlayerLoop.RunFrames(2);
		Assert.True(handles.All(h => h.isComplete));
		// Swipes are scaled by screen size: half a width across gives x = 0.5, and a quarter of
		// the height upward gives (0, 0.25).
		Assert.Equal(0.5f, handles[0].Swipe.x, 3);
		Assert.Equal(new Vector2(0, 0.25f), handles[1].Swipe);
	}
}
