// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Legacy Animation (named states from clips, advanced with the loop, clip events fired), AnimationClip,
// AnimationEvent, and a state-only Animator.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum AnimationBlendMode { Blend = 0, Additive = 1 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1, BasedOnClipBounds = 2, BasedOnUserBounds = 3 }

	public sealed class AnimationEvent
	{
		public float time { get; set; }
		public string functionName { get; set; } = "";
		public string stringParameter { get; set; } = "";
		public float floatParameter { get; set; }
		public int intParameter { get; set; }
		public Object objectReferenceParameter { get; set; }
		public SendMessageOptions messageOptions { get; set; }
		public AnimationState animationState { get; internal set; }
	}

	public class AnimationClip : Object
	{
		readonly List<AnimationEvent> clipEvents = new List<AnimationEvent>();

		public AnimationClip() { }
		/// <summary>For the host: a clip of the given name and length in seconds.</summary>
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }

		public float length { get; internal set; }
		public float frameRate { get; set; } = 60f;
		public WrapMode wrapMode { get; set; }

		/// <summary>A copy of the events, sorted by time; setting replaces them.</summary>
		public AnimationEvent[] events
		{
			get { return clipEvents.ToArray(); }
			set { clipEvents.Clear(); if (value != null) foreach (AnimationEvent e in value) AddEvent(e); }
		}
		public void AddEvent(AnimationEvent evt)
		{
			if (evt == null) return;
			int i = clipEvents.Count;
			while (i > 0 && clipEvents[i - 1].time > evt.time) i--;
			clipEvents.Insert(i, evt);
		}
		internal List<AnimationEvent> EngineEvents { get { return clipEvents; } }
	}

	public sealed class AnimationState
	{
		internal Animation owner;
		internal float targetWeight = 1f, fadeRate;
		internal bool stopWhenFaded, running;
		internal readonly List<Transform> mixing = new List<Transform>();

		public bool enabled { get; set; }
		public float weight { get; set; }
		public WrapMode wrapMode { get; set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public int layer { get; set; }
		public AnimationClip clip { get; internal set; }
		public string name { get; set; }
		public AnimationBlendMode blendMode { get; set; }
		public float length { get { return clip != null ? clip.length : 0f; } }
		public float normalizedTime
		{
			get { return length > 0f ? time / length : 0f; }
			set { time = value * length; }
		}
		/// <summary>
		/// The recursive flag is ignored, and since no curves are applied the stored transforms
		/// change nothing. In Unity they limit the state to that transform, and also to its
		/// children when recursive is true.
		/// </summary>
		public void AddMixingTransform(Transform mix, bool recursive) { mixing.Add(mix); }

		internal AnimationState Copy(Animation newOwner)
		{
			var s = (AnimationState)MemberwiseClone();
			s.owner = newOwner;
			return s;
		}
	}

	public sealed class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();
		AnimationClip defaultClip;
		WrapMode animationWrapMode;
		bool autoPlayDone;

		public bool playAutomatically { get; set; } = true;
		/// <summary>
		/// Stored only: Unity can stop animating unseen objects by culling type, while here every
		/// enabled state advances each frame whatever this is set to.
		/// </summary>
		public AnimationCullingType cullingType { get; set; }

		public AnimationClip clip
		{
			get { return defaultClip; }
			set
			{
				defaultClip = value;
				if (value != null && this[value.name] == null) AddClip(value, value.name);
			}
		}

		/// <summary>Setting it sets the wrap mode of every state.</summary>
		public WrapMode wrapMode
		{
			get { return animationWrapMode; }
			set { animationWrapMode = value; foreach (AnimationState s in states) s.wrapMode = value; }
		}

		public AnimationState this[string name]
		{
			get
			{
				foreach (AnimationState s in states) if (s.name == name) return s;
				return null;
			}
		}

		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in states) if (s.enabled) return true;
				return false;
			}
		}
		public bool IsPlaying(string name)
		{
			foreach (AnimationState s in states) if (s.enabled && s.name == name) return true;
			return false;
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			if (clip == null) return;
			AnimationState s = this[newName];
			if (s != null) { s.clip = clip; return; }
			states.Add(new AnimationState { owner = this, clip = clip, name = newName, wrapMode = clip.wrapMode, weight = 0f });
		}
		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s != null ? s.clip : null;
		}
		/// <summary>
		/// An empty body. Unity's SyncLayer keeps the playback of the layer's animations in step;
		/// here each state advances at its own speed.
		/// </summary>
		public void SyncLayer(int layer) { }

		AnimationState Find(string name)
		{
			AnimationState s = this[name];
			if (s == null)
				Debug.LogWarning("The animation state " + name + " could not be played because it couldn't be found!\nPlease attach an animation clip with the name '" + name + "' or call this function only for existing animations.");
			return s;
		}

		void StopState(AnimationState s)
		{
			s.enabled = false;
			s.time = 0f;
			s.fadeRate = 0f;
			s.stopWhenFaded = false;
		}

		public bool Play() { return Play(PlayMode.StopSameLayer); }
		public bool Play(PlayMode mode)
		{
			autoPlayDone = true;
			if (defaultClip == null) return false;
			if (this[defaultClip.name] == null) AddClip(defaultClip, defaultClip.name);
			return Play(defaultClip.name, mode);
		}
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
		public bool Play(string animation, PlayMode mode)
		{
			autoPlayDone = true;
			AnimationState state = Find(animation);
			if (state == null) return false;
			foreach (AnimationState s in states.ToArray())
				if (s != state && (mode == PlayMode.StopAll || s.layer == state.layer)) StopState(s);
			state.enabled = true;
			state.weight = state.targetWeight = 1f;
			state.fadeRate = 0f;
			state.stopWhenFaded = false;
			return true;
		}

		public void CrossFade(string animation) { CrossFade(animation, 0.3f, PlayMode.StopSameLayer); }
		public void CrossFade(string animation, float fadeLength) { CrossFade(animation, fadeLength, PlayMode.StopSameLayer); }
		public void CrossFade(string animation, float fadeLength, PlayMode mode)
		{
			autoPlayDone = true;
			AnimationState state = Find(animation);
			if (state == null) return;
			foreach (AnimationState s in states)
			{
				if (s == state || !s.enabled || (mode != PlayMode.StopAll && s.layer != state.layer)) continue;
				s.targetWeight = 0f;
				s.fadeRate = fadeLength > 0f ? Mathf.Max(s.weight, 1e-6f) / fadeLength : float.PositiveInfinity;
				s.stopWhenFaded = true;
			}
			if (!state.enabled) { state.enabled = true; state.weight = 0f; }
			state.targetWeight = 1f;
			state.fadeRate = fadeLength > 0f ? 1f / fadeLength : float.PositiveInfinity;
			state.stopWhenFaded = false;
		}

		public void Blend(string animation, float targetWeight) { Blend(animation, targetWeight, 0.3f); }
		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			autoPlayDone = true;
			AnimationState state = Find(animation);
			if (state == null) return;
			if (!state.enabled) { state.enabled = true; state.weight = 0f; }
			state.targetWeight = targetWeight;
			state.fadeRate = fadeLength > 0f ? Mathf.Max(Mathf.Abs(targetWeight - state.weight), 1e-6f) / fadeLength : float.PositiveInfinity;
			state.stopWhenFaded = false;
		}


		public void Stop()
		{
			autoPlayDone = true;
			foreach (AnimationState s in states) StopState(s);
		}
		public void Stop(string name)
		{
			autoPlayDone = true;
			AnimationState s = this[name];
			if (s != null) StopState(s);
		}
		public void Rewind(string name)
		{
			AnimationState s = this[name];
			if (s != null) s.time = 0f;
		}
		/// <summary>Curves are not applied to transforms: sampling has nothing to do.</summary>
		public void Sample() { }

		internal override void EngineAfterClone(Component source)
		{
			var copies = new List<AnimationState>();
			foreach (AnimationState s in states) copies.Add(s.Copy(this));
			states = copies;
		}

		WrapMode EffectiveWrapMode(AnimationState s)
		{
			if (s.wrapMode != WrapMode.Default) return s.wrapMode;
			if (s.clip != null && s.clip.wrapMode != WrapMode.Default) return s.clip.wrapMode;
			return animationWrapMode != WrapMode.Default ? animationWrapMode : WrapMode.Once;
		}

		internal override void EngineUpdate(float dt)
		{
			if (!autoPlayDone)
			{
				autoPlayDone = true;
				if (playAutomatically && defaultClip != null) Play();
			}
			foreach (AnimationState s in states.ToArray())
			{
				if (!s.enabled) { s.running = false; continue; }
				if (s.fadeRate > 0f)
				{
					s.weight = float.IsPositiveInfinity(s.fadeRate) ? s.targetWeight : Mathf.MoveTowards(s.weight, s.targetWeight, s.fadeRate * dt);
					if (s.weight == s.targetWeight)
					{
						s.fadeRate = 0f;
						if (s.stopWhenFaded && s.targetWeight <= 0f)
						{
							StopState(s);
							s.running = false;
							continue;
						}
					}
				}
				Advance(s, dt);
			}
		}

		void Advance(AnimationState s, float dt)
		{
			bool fresh = !s.running;
			s.running = true;
			float len = s.length, prev = s.time, now = prev + dt * s.speed;
			s.time = now;
			WrapMode mode = EffectiveWrapMode(s);
			bool once = mode != WrapMode.Loop && mode != WrapMode.PingPong && mode != WrapMode.ClampForever;
			if (len <= 0f)
			{
				if (once) { StopState(s); s.running = false; }
				return;
			}
			if (mode == WrapMode.Loop || mode == WrapMode.PingPong) FireCycles(s, prev, now, len, mode == WrapMode.PingPong, fresh);
			else FireRange(s, Mathf.Clamp(prev, 0f, len), Mathf.Clamp(now, 0f, len), fresh);
			if (once && ((s.speed >= 0f && now >= len) || (s.speed < 0f && now <= 0f)))
			{
				StopState(s);
				s.running = false;
			}
		}

		void FireRange(AnimationState s, float from, float to, bool inclusive)
		{
			if (s.clip == null || s.clip.EngineEvents.Count == 0 || (from == to && !inclusive)) return;
			float lo = Mathf.Min(from, to), hi = Mathf.Max(from, to);
			foreach (AnimationEvent e in s.clip.EngineEvents.ToArray())
			{
				bool hit = to >= from ? (e.time > lo || (inclusive && e.time == lo)) && e.time <= hi
				                      : (e.time < hi || (inclusive && e.time == hi)) && e.time >= lo;
				if (hit) Fire(e, s);
			}
		}

		void FireCycles(AnimationState s, float prev, float now, float len, bool pingPong, bool fresh)
		{
			if (s.clip == null || s.clip.EngineEvents.Count == 0) return;
			float period = pingPong ? 2f * len : len;
			float lo = Mathf.Min(prev, now), hi = Mathf.Max(prev, now);
			int first = Mathf.FloorToInt(lo / period), last = Mathf.FloorToInt(hi / period);
			if (last - first > 100) first = last - 100;
			var hits = new List<KeyValuePair<float, AnimationEvent>>();
			for (int k = first; k <= last; k++)
				foreach (AnimationEvent e in s.clip.EngineEvents)
				{
					float at = k * period + e.time;
					if (at > lo && at <= hi || (fresh && at == prev)) hits.Add(new KeyValuePair<float, AnimationEvent>(at, e));
					if (pingPong && e.time < len)
					{
						float back = k * period + period - e.time;
						if (back > lo && back <= hi) hits.Add(new KeyValuePair<float, AnimationEvent>(back, e));
					}
				}
			hits.Sort((x, y) => now >= prev ? x.Key.CompareTo(y.Key) : y.Key.CompareTo(x.Key));
			foreach (var h in hits) Fire(h.Value, s);
		}

		void Fire(AnimationEvent e, AnimationState s)
		{
			GameObject go = gameObject;
			if (go == null || string.IsNullOrEmpty(e.functionName)) return;
			e.animationState = s;
			go.SendMessage(e.functionName, EventArgument(go, e), e.messageOptions);
		}

		/// <summary>The parameter the receiving method takes: the event, a float, int, string or object (or none).</summary>
		static object EventArgument(GameObject go, AnimationEvent e)
		{
			foreach (Component c in go.GetComponents<MonoBehaviour>())
			{
				for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != e.functionName) continue;
						ParameterInfo[] ps = m.GetParameters();
						if (ps.Length == 0) return null;
						if (ps.Length != 1) continue;
						Type p = ps[0].ParameterType;
						if (p == typeof(AnimationEvent)) return e;
						if (p == typeof(float)) return e.floatParameter;
						if (p == typeof(int)) return e.intParameter;
						if (p == typeof(string)) return e.stringParameter;
						if (typeof(Object).IsAssignableFrom(p)) return e.objectReferenceParameter;
						if (p.IsEnum) return Enum.ToObject(p, e.intParameter);
						return e;
					}
				}
			}
			return null;
		}
	}

	/// <summary>Mecanim is not run: the Animator keeps its parameters and the state it was told to play.</summary>
	public class Animator : Behaviour
	{
		float stateTime;

		public float speed { get; set; } = 1f;

		/// <summary>
		/// Each frame this only adds dt times speed to stateTime. Unlike Unity's Animator, no
		/// parameters, state machine or bones are evaluated.
		/// </summary>
		internal override void EngineUpdate(float dt) { stateTime += dt * speed; }
	}
}
