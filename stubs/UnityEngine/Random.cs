// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Random: Unity's random numbers, drawn from a System.Random made from the seed.
using System;

namespace UnityEngine
{
	public sealed class Random
	{
		static int s_Seed = Environment.TickCount;
		static System.Random s_Rng = new System.Random(s_Seed);

		// 0..1 inclusive of both ends.
		public static float value { get { return (float)(s_Rng.Next(0, 16777217) / 16777216.0); } }

		public static float Range(float min, float max) { return min + (max - min) * value; }
		public static int Range(int min, int max)
		{
			if (min == max) return min;
			if (max > min) return (int)(min + (long)(s_Rng.NextDouble() * ((long)max - min)));
			return (int)(min - (long)(s_Rng.NextDouble() * ((long)min - max)));
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.sqrMagnitude <= 1f) return v;
				}
			}
		}
		public static Vector3 onUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 v = insideUnitSphere;
					float sq = v.sqrMagnitude;
					if (sq > 1E-06f) return v / Mathf.Sqrt(sq);
				}
			}
		}
	}
}
