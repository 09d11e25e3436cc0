// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// MonoBehaviour with coroutines and Invoke, and the yield instructions the loop understands.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// Unity sets isDone from the real progress of the operation. Here it starts as true and
		/// changes only when engine code inside this assembly sets it.
		/// </summary>
		public bool isDone { get; internal set; } = true;
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal readonly string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal float resumeAt;
		internal bool done;
		internal int lastFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			this.routine = routine;
			this.methodName = methodName;
			stack.Push(routine);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool engineStarted;
		internal bool engineLive;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoop.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			object result = PlayerLoop.Call(this, methodName, value);
			if (!(result is IEnumerator routine))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return PlayerLoop.StartCoroutine(this, routine, methodName);
		}
		public void StopCoroutine(string methodName) { PlayerLoop.StopCoroutines(this, c => c.methodName == methodName); }
		public void StopCoroutine(IEnumerator routine) { PlayerLoop.StopCoroutines(this, c => c.routine == routine); }
		public void StopAllCoroutines() { PlayerLoop.StopCoroutines(this, c => true); }

		public void Invoke(string methodName, float time) { PlayerLoop.ScheduleInvoke(this, methodName, time, -1f); }
		public void CancelInvoke() { PlayerLoop.CancelInvokes(this, null); }
	}
}
