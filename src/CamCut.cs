using System;
using UnityEngine;

/// <summary>
/// Serializable so that lists of cuts can be edited inline in the inspector.
/// </summary>
[Serializable]
public class CamCut
{
	/// <summary>
	/// Pairs a camera script with its activeTime value.
	/// </summary>
	public CameraScript cam;
	public float activeTime;

	/// <summary>
	/// The camera's name, by which CameraControl switches to the cut.
	/// </summary>
	public string name
	{
		get { return cam.name; }
	}
}
