using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
public class ZzDebugMission
{
	ITestOutputHelper o; public ZzDebugMission(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void Dbg()
	{
		TestHost.Load("mission");
		PlayerLoop.Run(0.1f);
		var root = GameObject.Find("PhaseRepairISSRoot");
		try {
			Scenes.MissionEvent("REPAIR"); PlayerLoop.Run(0.1f);
			var p = GameObject.Find("Player");
			p.transform.position = new Vector3(0,0,56.5f); PlayerLoop.Run(0.1f);
			DebrisTimer timer = root.GetComponentInChildren<DebrisTimer>();
			timer.timeLeft = 4; PlayerLoop.Run(2.5f);
			o.WriteLine("attention " + root.GetComponentInChildren<ObjectiveGraphics>().attentionComponent.attention + " text " + timer.text.text);
		} catch (System.Exception e) { o.WriteLine(e.ToString()); }
		foreach (var l in Debug.logs) o.WriteLine(l);
	}
	[Fact]
	public void Dbg2()
	{
		TestHost.Load("mission");
		PlayerLoop.Run(0.1f);
		try {
			Scenes.MissionEvent("PHASE9"); PlayerLoop.Run(0.1f);
			for (int i = 0; i < 3; i++) {
			Transform shield = GameObject.Find("HeatShield").transform;
			GameObject part = new GameObject("TestDebris");
			part.transform.position = shield.position + new Vector3(0, 0, 4.5f);
			part.AddComponent<SphereCollider>().radius = 0.5f;
			Rigidbody body = part.AddComponent<Rigidbody>();
			body.useGravity = false;
			body.velocity = new Vector3(0, 0, -100);
			part.AddComponent<Phase9DebrisReplacer>();
			PlayerLoop.Run(0.6f);
			Object.Destroy(part);
			}
			o.WriteLine("active " + string.Join(",", InterfaceScreen.activeScreens.Select(s => s.name)));
			PlayerLoop.Run(1.1f);
			o.WriteLine(GUIRecorder.Describe());
			o.WriteLine("click " + GUIRecorder.Click("retry"));
			PlayerLoop.Run(0.2f);
			o.WriteLine("active " + string.Join(",", InterfaceScreen.activeScreens.Select(s => s.name)) + " health " + Notifiers._heatShieldBar.health);
		} catch (System.Exception e) { o.WriteLine(e.ToString()); }
		foreach (var l in Debug.logs) o.WriteLine(l);
	}
}
