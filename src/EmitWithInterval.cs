using UnityEngine;

/// <summary>
/// Spawns a copy of obj at this transform's position and rotation roughly every interval seconds.
/// </summary>
public class EmitWithInterval : MonoBehaviour {
	public float interval;
	public float offset;
	public GameObject obj;
	Transform _trans;
	
	float prevTime;

	// Use this for initialization
	void Start () {
		_trans = transform;
	}
	
	// Update is called once per frame
	void Update () {
	
		// An interval of zero turns emission off entirely rather than spawning every frame.
		if (interval != 0) {
			// Subtracting offset shifts the phase of the spawn schedule; with prevTime starting at
			// 0, interval 2 and offset 1, the first spawn happens just after Time.time passes 3.
			float span = Time.time - offset - prevTime;

			if (span > interval) {
				Instantiate(obj, _trans.position, _trans.rotation);
				// Restarting from the current time rather than adding interval means late frames
				// push later spawns back instead of catching up.
				prevTime = Time.time - offset;
			}
		}
	}
}
