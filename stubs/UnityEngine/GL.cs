// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// GL and Graphics: calls are accepted and their state kept; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GL
	{
		public const int QUADS = 7;
		public const int LINES = 1;

		static readonly Stack<Matrix4x4> modelStack = new Stack<Matrix4x4>();
		static readonly Stack<Matrix4x4> projStack = new Stack<Matrix4x4>();
		static Matrix4x4 projection = Matrix4x4.identity;
		public static Matrix4x4 modelview { get; set; } = Matrix4x4.identity;
		// What the calls build: mode of the open Begin (-1 when none) and the vertices given since.
		public static int mode { get; private set; } = -1;
		public static int vertexCount { get; private set; }
		public static Color currentColor { get; private set; } = UnityEngine.Color.white;

		public static void PushMatrix() { modelStack.Push(modelview); projStack.Push(projection); }
		public static void PopMatrix()
		{
			if (modelStack.Count > 0) modelview = modelStack.Pop();
			if (projStack.Count > 0) projection = projStack.Pop();
		}
		public static void LoadOrtho() { projection = Matrix4x4.Ortho(0f, 1f, 0f, 1f, -1f, 100f); modelview = Matrix4x4.identity; }
		public static void LoadPixelMatrix() { projection = Matrix4x4.Ortho(0f, Screen.width, 0f, Screen.height, -1f, 100f); modelview = Matrix4x4.identity; }

		public static void Begin(int mode) { GL.mode = mode; vertexCount = 0; }
		public static void End() { mode = -1; }
		public static void Vertex(Vector3 v) { vertexCount++; }
		public static void Vertex3(float x, float y, float z) { vertexCount++; }
		public static void TexCoord2(float x, float y) { }
		public static void Color(Color c) { currentColor = c; }
		internal static void EngineReset()
		{
			modelStack.Clear(); projStack.Clear(); projection = Matrix4x4.identity; modelview = Matrix4x4.identity; mode = -1; vertexCount = 0;
		}
	}

	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { if (mat != null) mat.mainTexture = source; }
	}
}
