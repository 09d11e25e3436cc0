using UnityEngine;

/// <summary>
/// Holds a character manager reference; the methods are empty.
/// </summary>
public class DebrisCreator : MonoBehaviour {
	
	public CharacterStateManager characterStateManager;
	
    // Use this for initialization
	void Start () {
	
	}
	
    // Update is called once per frame
	void Update () {
	
	}

	void StartDebris() {
	}
}
