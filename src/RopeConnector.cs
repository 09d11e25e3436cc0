using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds a list of points set in the inspector; nothing here reads it.
/// </summary>
public class RopeConnector : MonoBehaviour {
	public List< Transform > points = null;
}
