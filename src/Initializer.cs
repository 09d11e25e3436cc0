using System.Collections;
using TorviZa;
using UnityEngine;

/// <summary>
/// One staged start-up step. finished must become true at some point, or LevelInitialization waits
/// forever.
/// </summary>
public abstract class Initializer : MonoBehaviour {
	/// <summary>How far the step has come, from 0 to 100.</summary>
	public float progress;
	public abstract bool finished { get; }
	public abstract IEnumerator Initialize();
}
