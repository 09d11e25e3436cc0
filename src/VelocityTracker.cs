using UnityEngine;

/*
Class for tracking the velocity of a transform.
*/
public class VelocityTracker
{
public readonly Transform target;

// State
int _prevFrame;
Timer _time;

public VelocityTracker(Transform tgt) {
	this.target = tgt;
	_time = new Timer(Calculate);
}

public VelocityTracker(Transform tgt, bool autoUpdate) : this(tgt) {
}

/// <summary>
/// Runs at most once per frame; a second call in the same frame returns early.
/// </summary>
void Calculate() {
	if (_prevFrame == Time.frameCount) {
		return;
	}
	
	// Recording the frame here is what makes the early return above work.
	_prevFrame = Time.frameCount;
}
}
