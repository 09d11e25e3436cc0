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
	
}

/// <summary>
/// Resumes steps held by Pause.
/// </summary>
public void Unpause() {
	
}


// Stop further execution of this request and fire cancellation events.
public void Cancel() {
	
}
}
