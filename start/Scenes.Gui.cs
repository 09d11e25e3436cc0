using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// GUI helpers and libraries. Menu scene: the HUD info display and the FPS overlay.
/// Mission scene: a rope test (TestRope: a rope grown between two bodies, which breaks where a chunk
/// is hit hard) and a waypoint (trigger sphere with its HUD graphic), with the prefabs they load.
/// </summary>
public static partial class Scenes
{
	static partial void Menu_Gui()
	{
		HudInfoDisplay hud = new GameObject("HudInfoDisplay").AddComponent<HudInfoDisplay>();
		hud.HeaderText = "Debris collected";
		hud.ProgressText = "0 of 3";
		hud.SetValues(0, 0, 0);
		MissionSetField(hud, "headerStyle", StyleAsset("HudHeader"));
		MissionSetField(hud, "counterStyle", StyleAsset("HudCounter"));

		FpsCounter fps = new GameObject("FpsCounter").AddComponent<FpsCounter>();
		fps.smoothingSteps = 10;
		fps.textStyle = new GUIStyle { name = "FpsText" };
		fps.resultStyle = new GUIStyle { name = "FpsResult" };

		// hud V1 V2 ... sets the displayed values; fps stop ends the run (its results are kept).
		Commands["hud"] = args => Object.FindObjectOfType<HudInfoDisplay>().SetValues(args);
		Commands["fps"] = args => { if (args.Length > 0 && args[0] == "stop") FpsCounter.instance.Stop(); };
	}

	static partial void Mission_Gui()
	{
		if (Camera.main == null)
		{
			GameObject cam = new GameObject("Main Camera", typeof(Camera));
			cam.tag = "MainCamera";
		}

		// --- the prefabs the rope loads
		GameObject prefabs = new GameObject("RopePrefabs");
		prefabs.SetActive(false);
		GameObject chunk = MissionPrefab(prefabs, "Prefabs/RopeChunk");
		chunk.AddComponent<Rigidbody>().useGravity = false;
		chunk.AddComponent<SphereCollider>().radius = 0.04f;
		chunk.AddComponent<CharacterJoint>();
		chunk.AddComponent<RopeSegment>();
		MissionPrefab(prefabs, "Prefabs/Ropes/Rope Line").AddComponent<LineRenderer>();
		MissionPrefab(prefabs, "Prefabs/Ropes/FallStartHandle");
		Resources.Register("Materials/Tethers/LightningBolt", new Material(Shader.Find("Tethers/LightningBolt")) { name = "LightningBolt" });

		// --- the rope test, away from the station
		// Ends scaled 4: TestRope grows 10 segments (40 at scale 1), 0.4 apart.
		GameObject end = MissionPrefab(prefabs, "RopeEnd");
		end.transform.localScale = new Vector3(4, 4, 4);
		end.AddComponent<SphereCollider>().radius = 0.05f;
		GameObject ropeTest = new GameObject("TestRope");
		ropeTest.SetActive(false);
		ropeTest.transform.position = new Vector3(-30, 0, 0);
		TestRope test = ropeTest.AddComponent<TestRope>();
		test.prefabObj1 = end;
		test.prefabObj2 = end;
		ropeTest.AddComponent<RopeBreakLog>();
		ropeTest.SetActive(true);

		// --- a waypoint with its HUD marker (drawn on screen, or on the edge when out of view)
		GameObject waypoint = new GameObject("GuiWaypoint");
		waypoint.transform.position = new Vector3(0, 0, 30);
		GameObject graphic = new GameObject("Marker");
		graphic.transform.parent = waypoint.transform;
		graphic.transform.localPosition = Vector3.zero;
		WG_OldStyleWaypoint marker = graphic.AddComponent<WG_OldStyleWaypoint>();
		marker.marker = StyleAsset("WaypointMarker");
		marker.triangle = StyleAsset("WaypointTriangle");
		marker.triangleText = StyleAsset("WaypointTriangleText");
		marker.subscriptText = StyleAsset("WaypointSubscript");
		Waypoint point = waypoint.AddComponent<Waypoint>();
		point.colliderSize = 2f;
		point.OnWaypointReached += other => Debug.Log("waypoint reached by " + other.name);
		point.OnWaypointLeft += other => Debug.Log("waypoint left by " + other.name);
		if (WaypointMarkerHUD.instance == null)
			new GameObject("WaypointMarkerHUD", typeof(WaypointMarkerHUD));
		waypoint.AddComponent<GuiWaypointActivation>();

		// rope hit N SPEED: a ball reaches the rope's chunk N at SPEED on the next fixed step;
		// rope: prints the rope's node count.
		Commands["rope"] = args =>
		{
			Rope rope = GameObject.Find("TestRope").GetComponentInChildren<Rope>();
			if (rope == null)
			{
				Debug.Log("rope: gone (broken)");
				return;
			}
			if (args.Length > 2 && args[0] == "hit")
				RopeHit(rope, int.Parse(args[1]), float.Parse(args[2], System.Globalization.CultureInfo.InvariantCulture));
			Debug.Log("rope: " + rope.Nodes.Count + " nodes, broken " + rope.IsBroken);
		};
	}

	/// <summary>A small ball that reaches the rope's node at speed (from the left) on the next fixed step.</summary>
	public static void RopeHit(Rope rope, int node, float speed)
	{
		Vector3 at = rope.Nodes[node].position;
		GameObject ball = new GameObject("Ball");
		ball.transform.position = at + Vector3.left * speed * Time.fixedDeltaTime;
		ball.AddComponent<SphereCollider>().radius = 0.02f;
		ball.AddComponent<Rigidbody>().useGravity = false;
		ball.rigidbody.velocity = Vector3.right * speed;
	}

	/// <summary>Prints the rope test's two pieces (their nodes) when it breaks.</summary>
	class RopeBreakLog : MonoBehaviour
	{
		void Start() { GetComponentInChildren<Rope>().Broken += (a, b) => Debug.Log("rope broken: " + string.Join(" ", a.ConvertAll(t => t.name)) + " | " + string.Join(" ", b.ConvertAll(t => t.name))); }
	}

	/// <summary>Puts the scene's waypoint on the HUD once it is awake (as a mission phase would).</summary>
	class GuiWaypointActivation : MonoBehaviour
	{
		void Start() { GetComponent<Waypoint>().Activate(); }
	}
}
