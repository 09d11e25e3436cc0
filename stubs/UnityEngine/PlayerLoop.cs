// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// The player loop with simulated time, driven by the host (start/ and tests/): lifecycle messages,
// fixed steps, coroutines, Invoke, destruction and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		/// <summary>Simulated seconds per frame.</summary>
		public static float frameTime = 0.02f;

		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static readonly HashSet<Component> deferred = new HashSet<Component>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool loading;
		static float fixedAccumulator;

		class InvokeEntry { public MonoBehaviour owner; public string method; public float at; public float repeat; }

		// ---- host API ----

		/// <summary>Runs one frame.</summary>
		public static void Step()
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = frameTime;
			Time.unscaledTime += frameTime;
			Time.realtimeSinceStartup += frameTime;
			Time.deltaTime = Mathf.Min(frameTime, Time.maximumDeltaTime) * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Time.smoothDeltaTime = Time.deltaTime;
			float frameDelta = Time.deltaTime;

			RunStarts();
			fixedAccumulator += frameDelta;
			while (Time.fixedDeltaTime > 0f && fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.fixedTime += Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour mb in Live()) Message(mb, "FixedUpdate");
				foreach (Component c in EngineComponentsLive()) Guard(() => c.EngineFixedUpdate(Time.fixedDeltaTime));
				Guard(() => Physics.EngineStep(Time.fixedDeltaTime));
				ResumeCoroutines(y => y is WaitForFixedUpdate);
			}
			Time.deltaTime = frameDelta;

			RunStarts();
			foreach (MonoBehaviour mb in Live()) Message(mb, "Update");
			ResumeCoroutines(IsReadyInUpdate);
			RunInvokes();
			foreach (Component c in EngineComponentsLive()) Guard(() => c.EngineUpdate(Time.deltaTime));
			foreach (MonoBehaviour mb in Live()) Message(mb, "LateUpdate");

			GUI.EngineBeginFrame();
			// OnGUI runs once per frame in this stub. Unity calls it at least twice per frame,
			// once for each GUI event such as Layout and Repaint.
			foreach (MonoBehaviour mb in Live()) Message(mb, "OnGUI");
			GUI.EngineEndFrame();
			ResumeCoroutines(y => y is WaitForEndOfFrame);
			Input.EngineEndFrame();
			RunDestroys();
			Application.EngineEndFrame();
		}

		/// <summary>Runs frames until the given simulated seconds have passed.</summary>
		public static void Run(float seconds)
		{
			int frames = Mathf.Max(1, Mathf.RoundToInt(seconds / frameTime));
			RunFrames(frames);
		}
		public static void RunFrames(int frames) { for (int i = 0; i < frames; i++) Step(); }

		/// <summary>Destroys everything (persistent objects too) and resets time, input, GUI and physics.</summary>
		public static void Reset()
		{
			foreach (GameObject go in GameObject.EngineAll.Where(g => g.transform.parent == null).ToArray()) DestroyNow(go);
			GameObject.EngineAll.Clear();
			behaviours.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); deferred.Clear();
			ScriptableObject.EngineAll.Clear();
			loading = false;
			fixedAccumulator = 0f;
			Time.EngineReset();
			Input.EngineReset();
			GUI.EngineReset();
			Physics.EngineReset();
			Resources.EngineReset();
			Debug.logs.Clear();
		}

		/// <summary>Destroys the scene's objects (not those kept by DontDestroyOnLoad) and starts loading the named
		/// level: Awake / OnEnable of what is added wait for SceneLoaded(), as in a scene that Unity deserializes.</summary>
		public static void UnloadScene(string levelName)
		{
			foreach (GameObject go in GameObject.EngineAll.Where(g => g.transform.parent == null && !g.engineKeepOnLoad).ToArray()) DestroyNow(go);
			Application.EngineLevelLoaded(levelName);
			Time.timeSinceLevelLoad = 0f;
			loading = true;
		}

		/// <summary>Ends loading: Awake and OnEnable of every object added since UnloadScene, in the order added,
		/// then OnLevelWasLoaded to the objects that survived the load.</summary>
		public static void SceneLoaded()
		{
			loading = false;
			var pending = deferred.ToList();
			deferred.Clear();
			foreach (Component c in pending) Refresh(c);
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!pending.Contains(mb) && mb.gameObject.activeInHierarchy) Message(mb, "OnLevelWasLoaded", Application.loadedLevel);
		}

		// ---- lifecycle ----

		internal static void Introduce(Component c)
		{
			if (c is MonoBehaviour mb) behaviours.Add(mb);
			if (loading) { deferred.Add(c); return; }
			Refresh(c);
		}

		internal static void Introduce(GameObject root)
		{
			foreach (Transform t in root.transform.EngineDescendantsAndSelf().ToArray())
				foreach (Component c in t.gameObject.EngineComponents.ToArray())
					if (!(c is Transform)) Introduce(c);
		}

		internal static void ActivationChanged(GameObject go)
		{
			foreach (Transform t in go.transform.EngineDescendantsAndSelf().ToArray())
				foreach (Component c in t.gameObject.EngineComponents.ToArray()) Refresh(c);
		}
		internal static void EnabledChanged(Behaviour b) { Refresh(b); }

		static void Refresh(Component c)
		{
			if (c.engineDestroyed || deferred.Contains(c)) return;
			bool active = c.gameObject.activeInHierarchy;
			if (!(c is MonoBehaviour mb))
			{
				if (active && !c.engineAwoken) { c.engineAwoken = true; Guard(c.EngineAwake); }
				return;
			}
			if (active && !mb.engineAwoken)
			{
				mb.engineAwoken = true;
				Message(mb, "Awake");
				if (mb.engineDestroyed) return;
				active = mb.gameObject.activeInHierarchy;
			}
			bool live = active && mb.engineEnabled;
			if (live && !mb.engineLive) { mb.engineLive = true; Message(mb, "OnEnable"); }
			else if (!live && mb.engineLive) { mb.engineLive = false; Message(mb, "OnDisable"); }
			if (!active) coroutines.RemoveAll(co => co.owner == mb);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.engineDestroyed && mb.engineLive && mb.engineStarted && mb.isActiveAndEnabled) yield return mb;
		}

		static IEnumerable<Component> EngineComponentsLive()
		{
			foreach (GameObject go in GameObject.EngineAll.ToArray())
			{
				if (go.engineDestroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.EngineComponents.ToArray())
				{
					if (c is MonoBehaviour || c.engineDestroyed) continue;
					if (c is Behaviour b && !b.engineEnabled) continue;
					yield return c;
				}
			}
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (mb.engineStarted || mb.engineDestroyed || !mb.engineLive || !mb.isActiveAndEnabled) continue;
				mb.engineStarted = true;
				Message(mb, "Start");
			}
		}

		// ---- messages ----

		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo best = null;
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1) continue;
					if (best == null || m.GetParameters().Length > best.GetParameters().Length) best = m;
				}
				if (best != null) { found = best; break; }
			}
			methods[(type, name)] = found;
			return found;
		}

		static void Message(MonoBehaviour mb, string name, object value = null) { Invoke(mb, name, value, true); }

		/// <summary>Calls a method by name (0 or 1 parameter, any access) on a behaviour; a returned IEnumerator runs as a
		/// coroutine when asked. False when the behaviour has no such method.</summary>
		internal static bool Invoke(MonoBehaviour mb, string name, object value, bool runCoroutine)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return false;
			object result = CallMethod(mb, m, value);
			if (runCoroutine && result is IEnumerator routine) StartCoroutine(mb, routine, null);
			return true;
		}

		internal static object Call(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Find(mb.GetType(), name);
			return m == null ? null : CallMethod(mb, m, value);
		}

		static object CallMethod(MonoBehaviour mb, MethodInfo m, object value)
		{
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
				return m.Invoke(mb, args);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException, mb); }
			catch (ArgumentException e) { Debug.LogException(e, mb); }
			return null;
		}

		static void Guard(Action a)
		{
			try { a(); }
			catch (Exception e) { Debug.LogException(e); }
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			var co = new Coroutine(owner, routine, methodName);
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			Advance(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine co in coroutines.Where(c => c.owner == owner && which(c)).ToArray())
			{
				co.done = true;
				coroutines.Remove(co);
			}
		}

		static void Advance(Coroutine co)
		{
			co.lastFrame = Time.frameCount;
			while (co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e, co.owner); co.done = true; return; }
				if (co.done) return;
				if (!moved) { co.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.waitingOn = y;
				if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
				return;
			}
			co.done = true;
		}

		static bool IsReadyInUpdate(object y)
		{
			switch (y)
			{
				case WaitForFixedUpdate _: return false;
				case WaitForEndOfFrame _: return false;
				case Coroutine other: return other.done;
				case AsyncOperation op: return op.isDone;
				case WWW www: return www.isDone;
				default: return true;
			}
		}

		static void ResumeCoroutines(Func<object, bool> ready)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) { coroutines.Remove(co); continue; }
				if (co.owner.engineDestroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
				if (co.lastFrame == Time.frameCount && !(co.waitingOn is WaitForFixedUpdate) && !(co.waitingOn is WaitForEndOfFrame)) continue;
				if (!ready(co.waitingOn)) continue;
				if (co.waitingOn is WaitForSeconds && Time.time < co.resumeAt - 1e-5f) continue;
				Advance(co);
				if (co.done) coroutines.Remove(co);
			}
		}

		// ---- Invoke ----

		internal static void ScheduleInvoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.time + delay, repeat = repeat });
		}
		internal static void CancelInvokes(MonoBehaviour owner, string method) { invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method)); }

		static void RunInvokes()
		{
			foreach (InvokeEntry entry in invokes.ToArray())
			{
				if (entry.owner.engineDestroyed) { invokes.Remove(entry); continue; }
				if (Time.time < entry.at - 1e-5f || !entry.owner.gameObject.activeInHierarchy) continue;
				if (entry.repeat < 0f) invokes.Remove(entry);
				else entry.at += Mathf.Max(entry.repeat, 0f);
				if (!Invoke(entry.owner, entry.method, null, false))
					Debug.LogError("Trying to Invoke method: " + entry.owner.GetType().Name + "." + entry.method + " couldn't be called.");
			}
		}

		// ---- destruction ----

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void RunDestroys()
		{
			foreach (var pair in destroys.ToArray())
			{
				if (Time.time < pair.Value - 1e-5f) continue;
				destroys.Remove(pair);
				if (pair.Key) DestroyNow(pair.Key);
			}
		}

		/// <summary>
		/// Given a Transform, this destroys its whole GameObject in this stub. Unity refuses to
		/// destroy a Transform component and logs an error instead.
		/// </summary>
		internal static void DestroyNow(Object obj)
		{
			if (obj.engineDestroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.EngineChildren.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.EngineComponents.ToArray().Reverse()) if (!(c is Transform)) DestroyComponent(c);
				go.transform.EngineDetach();
				go.engineDestroyed = true;
				go.transform.engineDestroyed = true;
				GameObject.EngineAll.Remove(go);
			}
			else if (obj is Transform t) DestroyNow(t.gameObject);
			else if (obj is Component c) { DestroyComponent(c); c.gameObject.EngineComponents.Remove(c); }
			else
			{
				if (obj is ScriptableObject so) { ScriptableObject.EngineAll.Remove(so); so.EngineMessage("OnDestroy"); }
				obj.engineDestroyed = true;
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb.engineLive) { mb.engineLive = false; Message(mb, "OnDisable"); }
				if (mb.engineAwoken) Message(mb, "OnDestroy");
				coroutines.RemoveAll(co => co.owner == mb);
				invokes.RemoveAll(i => i.owner == mb);
				behaviours.Remove(mb);
			}
			Guard(c.EngineOnDestroy);
			deferred.Remove(c);
			c.engineDestroyed = true;
		}
	}
}
