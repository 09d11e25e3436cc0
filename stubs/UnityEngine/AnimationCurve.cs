// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// AnimationCurve (Hermite keyframe curve with wrap modes), Keyframe and WrapMode.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keyframe curve evaluated by cubic Hermite between neighbouring keys. Outside the key range
	/// it wraps by Loop or PingPong and holds the end values otherwise.
	/// </summary>
	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
		PingPong = 4,
		Default = 0,
		ClampForever = 8,
		Clamp = 1,
	}

	public struct Keyframe
	{
		float m_Time;
		float m_Value;
		float m_InTangent;
		float m_OutTangent;

		public Keyframe(float time, float value, float inTangent, float outTangent) { m_Time = time; m_Value = value; m_InTangent = inTangent; m_OutTangent = outTangent; }

		public float time { get { return m_Time; } set { m_Time = value; } }
		public float value { get { return m_Value; } set { m_Value = value; } }
		public float inTangent { get { return m_InTangent; } set { m_InTangent = value; } }
		public float outTangent { get { return m_OutTangent; } set { m_OutTangent = value; } }
	}

	[Serializable]
	public class AnimationCurve
	{
		List<Keyframe> m_Keys = new List<Keyframe>();
		WrapMode m_PreWrapMode = WrapMode.ClampForever;
		WrapMode m_PostWrapMode = WrapMode.ClampForever;

		public AnimationCurve() { }
		public AnimationCurve(params Keyframe[] keys)
		{
			if (keys != null) m_Keys.AddRange(keys);
			Sort();
		}

		public int length { get { return m_Keys.Count; } }

		void Sort() { m_Keys.Sort((a, b) => a.time.CompareTo(b.time)); }

		public float Evaluate(float time)
		{
			int n = m_Keys.Count;
			if (n == 0) return 0f;
			if (n == 1) return m_Keys[0].value;
			float start = m_Keys[0].time, end = m_Keys[n - 1].time, span = end - start;
			if (time < start) time = Wrap(time, start, span, m_PreWrapMode);
			else if (time > end) time = Wrap(time, start, span, m_PostWrapMode);
			if (time <= start) return m_Keys[0].value;
			if (time >= end) return m_Keys[n - 1].value;
			int i = 0;
			while (i < n - 2 && time >= m_Keys[i + 1].time) i++;
			Keyframe k0 = m_Keys[i], k1 = m_Keys[i + 1];
			float dt = k1.time - k0.time;
			if (dt <= 0f) return k1.value;
			if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent)) return k0.value;
			float t = (time - k0.time) / dt;
			float t2 = t * t, t3 = t2 * t;
			float m0 = k0.outTangent * dt, m1 = k1.inTangent * dt;
			return (2f * t3 - 3f * t2 + 1f) * k0.value + (t3 - 2f * t2 + t) * m0 + (-2f * t3 + 3f * t2) * k1.value + (t3 - t2) * m1;
		}

		static float Wrap(float time, float start, float span, WrapMode mode)
		{
			if (span <= 0f) return start;
			if (mode == WrapMode.Loop) return start + Mathf.Repeat(time - start, span);
			if (mode == WrapMode.PingPong) return start + Mathf.PingPong(time - start, span);
			return time;
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			// When timeStart equals timeEnd, Unity returns a curve of one key. This stub still
			// divides, so the tangents become infinite or NaN and the two keys share one time.
			float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
		}
	}
}
