/*
 * Raises the static onApplicationQuit on quit; its empty default handler means it is never null.
 */
using System;
using UnityEngine;

public class UnityCallbacks : MonoBehaviour {

	public static event Action onApplicationQuit = delegate { };

	void OnApplicationQuit() {
		onApplicationQuit();
	}
}
