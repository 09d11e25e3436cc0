using UnityEngine;

namespace Corelib
{
	public static class MathUtil
	{
		public static float SqrDistance(Vector3 a, Vector3 b)
		{
			return (a - b).sqrMagnitude;
		}

		public static float SqrDistance(Transform a, Transform b)
		{
			return SqrDistance(a.position, b.position);
		}
	}
}
