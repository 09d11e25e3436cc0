/*
 * Serializable settings for how an element is anchored and scaled, grouped by Aspect so the
 * Inspector can show them. dpiFactor is serialized but hidden in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class AnchorSettings {
	public PivotType anchorType;
}

[System.Serializable]
public class AspectSettings {
	public AspectType aspectType;
	public float scalePercentage;
	[HideInInspector]
	public float dpiFactor;
}

[System.Serializable]
public class Aspect {
	public AnchorSettings anchor;
	public AspectSettings aspect;
	public bool scaleWithDPI;
}
