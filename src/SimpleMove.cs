/*
 * Behaviour holding a speed and a cached Transform field, with a per-frame Update hook.
 */
using UnityEngine;

public class SimpleMove : MonoBehaviour
{
	public float speed;
	
	private Transform _trans;

	void Update ()
	{

	}

}
