using UnityEngine;

/// <summary>
/// The prefabs the scripts make copies of at run time.
/// </summary>
public class Prefabs : MonoBehaviour {
	static Prefabs _instance;

	public static Prefabs Instance {
		get {
			if(_instance == null)
				_instance = FindObjectOfType<Prefabs>();
			return _instance;
		}
	}

	public GameObject soundEffectPlayer;
}
