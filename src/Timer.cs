using System;
using UnityEngine;

/// <summary>
/// Measures a duration from its start on the game clock (Time.time) or, without the time scale, on the
/// real clock. It runs from the moment it is made; Update calls the completion callback once when the
/// duration is over.
/// </summary>
public class Timer
{
	float duration;
	bool useTimeScale;
	float startTime;
	Action onComplete;
	bool completionSent;

	public Timer() : this(0f, true) {
	}

	public Timer(float duration) : this(duration, true) {
	}

	public Timer(float duration, bool useTimeScale) {
		this.duration = duration;
		this.useTimeScale = useTimeScale;
		Start();
	}

	public Timer(float duration, Action onComplete) : this(duration, true) {
		this.onComplete = onComplete;
	}

	public Timer(Action onComplete) : this(0f, onComplete) {
	}

	float now {
		get { return useTimeScale ? Time.time : Time.realtimeSinceStartup; }
	}

	float elapsed {
		get { return now - startTime; }
	}

	/// <summary>From 0 at the start to 1 when the duration is over.</summary>
	public float progress {
		get { return duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration); }
	}

	public bool complete {
		get { return elapsed >= duration; }
	}

	/// <summary>Starts again from now.</summary>
	public void Start() {
		startTime = now;
		completionSent = false;
	}

	/// <summary>Starts again from now with a new duration.</summary>
	public void Reset(float duration) {
		this.duration = duration;
		Start();
	}

	/// <summary>Calls the completion callback the first time the timer is found complete.</summary>
	public void Update() {
		if(complete && !completionSent) {
			completionSent = true;
			if(onComplete != null) onComplete();
		}
	}

	/// <summary>
	/// Gives the progress; true while the timer still runs, false once it is complete.
	/// </summary>
	public bool Advance(out float fraction) {
		Update();
		fraction = progress;
		return !complete;
	}
}
