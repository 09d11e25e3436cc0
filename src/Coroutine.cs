using UnityEngine;
using System.Collections.Generic;

internal class CoSet {
	public Coroutine func;
	public bool completed = false;
}

/// <summary>
/// Tracks a set of coroutines and marks each one completed when it ends.
/// </summary>
public class CoroutineSet {
	List<CoSet> routines = new List<CoSet>();

	public void Run(System.Collections.IEnumerator function) {
		Coroutine c = Coroutines.instance.StartCoroutine(function);
		CoSet newset = new CoSet() { func = c, completed = false };
		routines.Add(newset);
		// A second coroutine waits on the first and sets the completed flag.
		Coroutines.instance.StartCoroutine(WaitFor(newset));
	}

	public void Run(Coroutine function) {
		CoSet newset = new CoSet() { func = function, completed = false };
		routines.Add(newset);
		Coroutines.instance.StartCoroutine(WaitFor(newset));
	}

	static System.Collections.IEnumerator WaitFor(CoSet c) {
		yield return c.func;
		c.completed = true;
	}
}

public partial class Coroutines : MonoBehaviour {
	private static Coroutines _instance = null;

	/// <summary>
	/// The shared host of coroutines that belong to no component (loaders, initializers): the
	/// scene's Coroutines, else one made on its own GameObject that outlives level loads.
	/// </summary>
	public static Coroutines instance {
		get {
			if(_instance == null) _instance = FindObjectOfType(typeof(Coroutines)) as Coroutines;
			if(_instance == null) {
				GameObject host = new GameObject("Coroutines");
				DontDestroyOnLoad(host);
				_instance = host.AddComponent<Coroutines>();
			}
			return _instance;
		}
	}

	void OnDisable() {
		// Clears the static reference only if this object owns it.
		if(this == _instance) _instance = null;
	}
}
