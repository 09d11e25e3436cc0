/*
 * Struct built from a target Transform, optionally with an autoUpdate flag, that nests an
 * enumerator which ends at once and only ever reports null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial struct AngularVelocityTracker {
	private sealed partial class ie : IEnumerator, IDisposable, IEnumerator<object> {
		public ie (  ) { }
		
		[System.Diagnostics.DebuggerHidden]
		public void Dispose() {}
		[System.Diagnostics.DebuggerHidden]
		public void Reset() {}
		public object Current { get { return null; } }
		/// <summary>
		/// Returning false on the first call means a foreach over this enumerator runs zero times.
		/// </summary>
		public bool MoveNext() { return false; }
	}
	
	///<summary>
	///Initializes a new AngularVelocityTracker
	///</summary>
	///<returns>
	///A new AngularVelocityTracker
	///</returns>
	public AngularVelocityTracker(Transform tgt){ }
	
	private AngularVelocityTracker(Transform tgt, bool autoUpdate){ }
	
	private void Calculate() { }
}
