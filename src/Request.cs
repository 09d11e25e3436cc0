using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;

public abstract class Request<T> {

public event Action<Request<T>> onCancelled;
public event Action<Request<T>> onComplete;

/// <summary>
/// Only subclasses set the result; the state changes only inside this class.
/// </summary>
public T result { get; protected set; }
public RequestState state { get; private set; }

/// <summary>
/// Subclasses supply their steps as a coroutine.
/// </summary>
protected abstract IEnumerator DoHandle();

protected Request() {
	
}

// Suspend execution of the steps this class wraps over.
public void Pause() {
	if (state == RequestState.PENDING) state = RequestState.PAUSED;
}

/// <summary>
/// Resumes steps held by Pause.
/// </summary>
public void Unpause() {
	if (state == RequestState.PAUSED) state = RequestState.PENDING;
}


// Stop further execution of this request and fire cancellation events.
public void Cancel() {
	if (state == RequestState.DONE || state == RequestState.CANCELLED) return;
	state = RequestState.CANCELLED;
	if (onCancelled != null) onCancelled(this);
}

// Runs the steps on the shared coroutine host; onComplete is raised when they end uncancelled.
public void Start() {
	state = RequestState.PENDING;
	Coroutines.instance.StartCoroutine(Handle());
}

IEnumerator Handle() {
	IEnumerator steps = DoHandle();
	while (true) {
		while (state == RequestState.PAUSED) yield return null;
		if (state == RequestState.CANCELLED || !steps.MoveNext()) break;
		yield return steps.Current;
	}
	if (state != RequestState.PENDING) yield break;
	state = RequestState.DONE;
	if (onComplete != null) onComplete(this);
}
}
