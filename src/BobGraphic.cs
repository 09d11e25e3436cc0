/*
 * Bobs the graphic's local height along a sine wave between 0 and amplitude, leaving its x and z
 * untouched.
 */
using System;
using UnityEngine;

public class BobGraphic : MonoBehaviour
{
	public Transform graphic;
	public float bobSpeed;
	public float amplitude;
	
	private void Start()
	{
	}

	private void Update()
	{
		Vector3 localPosition = graphic.localPosition;
		localPosition.y = (float)((System.Math.Sin(Time.time * this.bobSpeed * 0.075f) + 1.0) / 2.0) * this.amplitude;
		graphic.localPosition = localPosition;
	}
}
