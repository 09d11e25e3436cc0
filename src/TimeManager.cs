using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

//! Singleton class for manipulating game time
public partial class TimeManager : MonoBehaviour {
	#if UNITY_EDITOR
	private void OnEnable() {
		if(_instance == null)
			_instance = this;
	}
	#endif

	//! Time speed "tags" for game objects
	private Dictionary<MonoBehaviour, float> timeModifiers = new Dictionary<MonoBehaviour, float>();
	//! Internal instance checker for object singleton
	private static TimeManager _instance;

	private static void CheckInstance() {
		if(_instance == null) {
			GameObject go = new GameObject("TimeManager");
			TimeManager tm = go.AddComponent<TimeManager>();
			tm._PrepAsOwned();
		}
	}

	//! Makes the TimeManager that CheckInstance created the instance
	private void _PrepAsOwned() {
		_instance = this;
	}

	//! Adds an object to manipulate game time
	public static void AddTimeModifier(MonoBehaviour caller, float modifier) {
		CheckInstance();
		_instance.timeModifiers[caller] = modifier;
		AdjustTimeScale();
	}

	//! Removes an objects ability to manipulate game time
	public static void RemoveTimeModifier(MonoBehaviour caller) {
		if(_instance == null) return;
		_instance.timeModifiers.Remove(caller);
		AdjustTimeScale();
	}

	private static void AdjustTimeScale() {
		if(_instance.timeModifiers.Count < 1) {
			Time.timeScale = 1f;
			return;
		}
		float scale = 1f;
		foreach(var modifier in _instance.timeModifiers) {
			scale *= modifier.Value;
		}
		Time.timeScale = scale;
	}

	private void OnDestroy() {
		if(this == _instance) {
			Time.timeScale = 1f;
			_instance = null;
		}
	}
}
