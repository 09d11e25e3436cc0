// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// GL and Graphics: calls are accepted and their state kept; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GL
	{
		public const int TRIANGLES = 4;
		public const int TRIANGLE_STRIP = 5;
		public const int QUADS = 7;
		public const int LINES = 1;
		public const int LINE_STRIP = 2;

		static readonly Stack<Matrix4x4> modelStack = new Stack<Matrix4x4>();
		static readonly Stack<Matrix4x4> projStack = new Stack<Matrix4x4>();
		static Matrix4x4 projection = Matrix4x4.identity;
		public static Matrix4x4 modelview { get; set; } = Matrix4x4.identity;
		public static bool wireframe { get; set; }
		public static bool invertCulling { get; set; }
		public static bool sRGBWrite { get; set; }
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
		public static void LoadIdentity() { modelview = Matrix4x4.identity; }
		public static void LoadOrtho() { projection = Matrix4x4.Ortho(0f, 1f, 0f, 1f, -1f, 100f); modelview = Matrix4x4.identity; }
		public static void LoadPixelMatrix() { projection = Matrix4x4.Ortho(0f, Screen.width, 0f, Screen.height, -1f, 100f); modelview = Matrix4x4.identity; }
		public static void LoadPixelMatrix(float left, float right, float bottom, float top) { projection = Matrix4x4.Ortho(left, right, bottom, top, -1f, 100f); modelview = Matrix4x4.identity; }
		public static void LoadProjectionMatrix(Matrix4x4 mat) { projection = mat; }
		public static void MultMatrix(Matrix4x4 mat) { modelview = modelview * mat; }
		public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture) => proj;

		public static void Begin(int mode) { GL.mode = mode; vertexCount = 0; }
		public static void End() { mode = -1; }
		public static void Vertex(Vector3 v) { vertexCount++; }
		public static void Vertex3(float x, float y, float z) { vertexCount++; }
		public static void TexCoord(Vector3 v) { }
		public static void TexCoord2(float x, float y) { }
		public static void TexCoord3(float x, float y, float z) { }
		public static void MultiTexCoord(int unit, Vector3 v) { }
		public static void MultiTexCoord2(int unit, float x, float y) { }
		public static void Color(Color c) { currentColor = c; }
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f) { }
		public static void Viewport(Rect pixelRect) { }
		public static void Flush() { }
		public static void IssuePluginEvent(int eventID) { }
		internal static void EngineReset()
		{
			modelStack.Clear(); projStack.Clear(); projection = Matrix4x4.identity; modelview = Matrix4x4.identity; mode = -1; vertexCount = 0;
		}
	}

	public static class Graphics
	{
		public static RenderBuffer activeColorBuffer => new RenderBuffer();
		public static RenderBuffer activeDepthBuffer => new RenderBuffer();
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { if (mat != null) mat.mainTexture = source; }
		public static void Blit(Texture source, Material mat, int pass = -1) { if (mat != null) mat.mainTexture = source; }
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat = null) { }
		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Color color, Material mat = null) { }
		public static void DrawTexture(Rect screenRect, Texture texture, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Material mat = null) { }
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer, Camera camera = null, int submeshIndex = 0) { }
		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera = null, int submeshIndex = 0) { }
		public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { }
		public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }
		public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
		public static void ClearRandomWriteTargets() { }
	}

	public struct RenderBuffer { }
}
