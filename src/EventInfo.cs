/*
 * Callback lists that fire with zero to three arguments. The generic forms keep a second list of
 * parameterless callbacks, which run before the callbacks that take the arguments.
 */
using System;
using System.Collections.Generic;

public class EventInfo {
	List<Action> callbacks = new List<Action>();

	public void Invoke() {
		// Walking backward by index lets a callback remove itself during the pass without skipping
		// the rest. A callback added during the pass waits for the next Invoke, and the last entry
		// runs first.
		for(int i = callbacks.Count - 1; i >= 0; i--) {
			Action c = callbacks[i];
			c();
		}
	}

	public void Clear() {
		callbacks.Clear();
	}
}

public class EventInfo<T1> {
	List<Action<T1>> callbacks = new List<Action<T1>>();
	List<Action> parameterlessCallbacks = new List<Action>();

	/// <summary>
	/// Parameterless listeners hear every invoke but never see arg1.
	/// </summary>
	public void Invoke(T1 arg1) {
		for(int i = parameterlessCallbacks.Count - 1; i >= 0; i--) {
			Action c = parameterlessCallbacks[i];
			c();
		}

		for(int i = callbacks.Count - 1; i >= 0; i--) {
			Action<T1> c = callbacks[i];
			c(arg1);
		}
	}

	public void Clear() {
		callbacks.Clear();
		parameterlessCallbacks.Clear();
	}
}

public class EventInfo<T1,T2> {
	List<Action<T1, T2>> callbacks = new List<Action<T1, T2>>();
	List<Action> parameterlessCallbacks = new List<Action>();

	public void Invoke(T1 arg1, T2 arg2) {
		for(int i = parameterlessCallbacks.Count - 1; i >= 0; i--) {
			Action c = parameterlessCallbacks[i];
			c();
		}

		for(int i = callbacks.Count - 1; i >= 0; i--) {
			Action<T1,T2> c = callbacks[i];
			c(arg1, arg2);
		}
	}

	public void Clear() {
		callbacks.Clear();
		parameterlessCallbacks.Clear();
	}
}

public class EventInfo<T1,T2,T3> {
	List<Action<T1, T2, T3>> callbacks = new List<Action<T1, T2, T3>>();
	List<Action> parameterlessCallbacks = new List<Action>();

	public void Invoke(T1 arg1, T2 arg2, T3 arg3) {
		for(int i = parameterlessCallbacks.Count - 1; i >= 0; i--) {
			Action c = parameterlessCallbacks[i];
			c();
		}

		for(int i = callbacks.Count - 1; i >= 0; i--) {
			Action<T1,T2,T3> c = callbacks[i];
			c(arg1, arg2, arg3);
		}
	}

	public void Clear() {
		callbacks.Clear();
		parameterlessCallbacks.Clear();
	}
}
