/*
 * Runs a list of Initializer steps one after another from Awake, publishing overall progress from
 * 0 to 1 and setting ready when all are done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelInitialization : MonoBehaviour {
	public List<Initializer> initializers;
	private bool ready;
	
	[HideInInspector]
	public float progress;
	private float internalProgress;
	
	private Initializer current;
	
	private void Awake() {
		StartCoroutine(RunInitializers());
	}

	private IEnumerator RunInitializers() {
		ready = false;
		foreach(Initializer i in initializers) {
			// A null or disabled entry counts as done: it adds 1/Count, as a completed one does.
			if(i == null || i.enabled == false) { progress = internalProgress += 1f/initializers.Count; continue; }
			current = i;
			// The step is started on the shared Coroutines host rather than on this component;
			// this routine only polls finished each frame.
			Coroutines.instance.StartCoroutine(i.Initialize());
			while(i.finished == false) {
				progress = internalProgress;
				yield return null;
			}
			// Each finished step adds 1/Count, so four steps report 0.25, 0.5, 0.75 and 1.
			internalProgress = (1f/initializers.Count) + progress;
			progress = internalProgress;
		}
		ready = true;
	}
}
