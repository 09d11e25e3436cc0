using UnityEngine;

/// <summary>The ISS repair mission's assets.</summary>
public class ISS_Repair : ScriptableObject
{
	public Material oxygenBarMat;
}
