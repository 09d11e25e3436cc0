// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Gizmos: editor drawing; keeps its state and draws nothing.
using System;

namespace UnityEngine
{
	public sealed class Gizmos
	{
		static Color s_Color = Color.white;

		public static Color color { get { return s_Color; } set { s_Color = value; } }

		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawIcon(Vector3 center, string name) { }
		public static void DrawIcon(Vector3 center, string name, bool allowScaling) { }
	}
}
