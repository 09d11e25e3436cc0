/*
 * Callback lists like EventInfo that also remember that Invoke ran and, in the generic forms, the
 * last arguments passed.
 */
using System;
using System.Collections.Generic;

public class PersistentEventInfo {
	List<Action> callbacks = new List<Action>();

	public bool invoked { get; private set; }

	public void Invoke() {
		// Set before the callbacks run, so a callback sees invoked as true; Clear does not reset
		// it.
		invoked = true;
		// Same backward walk as EventInfo: the last entry runs first, and a callback may remove
		// itself mid-pass.
		for(int i = callbacks.Count - 1; i >= 0; i--) {
			Action c = callbacks[i];
			c();
		}
	}

	public void Clear() {
		callbacks.Clear();
	}
}

public class PersistentEventInfo<T> {
	List<Action<T>> callbacks = new List<Action<T>>();

	public bool invoked { get; private set; }

	T value;
	List<Action> parameterlessCallbacks = new List<Action>();

	public void Invoke(T param) {
		invoked = true;
		// Stored before any callback runs, so the field holds the latest argument.
		value = param;
		// Parameterless callbacks run before those taking the value.
		for(int i = parameterlessCallbacks.Count - 1; i >= 0; i--) {
			Action c = parameterlessCallbacks[i];
			c();
		}

		for(int i = callbacks.Count - 1; i >= 0; i--) {
			Action<T> c = callbacks[i];
			c(param);
		}
	}

	public void Clear() {
		callbacks.Clear();
		parameterlessCallbacks.Clear();
	}
}

public class PersistentEventInfo<T1,T2> {
	List<Action<T1,T2>> callbacks = new List<Action<T1,T2>>();

	public bool invoked { get; private set; }

	T1 value1;
	T2 value2;
	List<Action> parameterlessCallbacks = new List<Action>();

	public void Invoke(T1 param1, T2 param2) {
		invoked = true;
		value1 = param1;
		value2 = param2;
		for(int i = parameterlessCallbacks.Count - 1; i >= 0; i--) {
			Action c = parameterlessCallbacks[i];
			c();
		}

		for(int i = callbacks.Count - 1; i >= 0; i--) {
			Action<T1,T2> c = callbacks[i];
			c(param1, param2);
		}
	}

	public void Clear() {
		callbacks.Clear();
		parameterlessCallbacks.Clear();
	}
}
