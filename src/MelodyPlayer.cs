using UnityEngine;

public class MelodyPlayer : MonoBehaviour
{
	public static MelodyPlayer instance;

	void Awake() { instance = this; }
}
