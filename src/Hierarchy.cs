/*
 * Transform-tree helpers: a recursive name search and a destroy that ignores null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Hierarchy {
	/// <summary>
	/// Searches depth-first with the root included, matching names that contain the text. An empty
	/// name matches nothing, but the walk still runs.
	/// </summary>
	static void FindAllNamed(List<Transform> list, Transform t, string name) {
		if(t == null) return;
		if(string.IsNullOrEmpty(name) == false)
			if(t.name.Contains(name))
				list.Add(t);
		foreach(Transform child in t) FindAllNamed(list, child, name);
	}
	public static void SafeDestroy(GameObject go) {
		if(go==null)return;
		UnityEngine.Object.DestroyImmediate(go);
	}
}
