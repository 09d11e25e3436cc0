/*
 * Behaviour with an inspector-editable private timeout integer and a Start hook.
 */
using UnityEngine;

public class SetScreenTimeout : MonoBehaviour
{
	[SerializeField]
	private int timeout;


	private void Start(){}
}
