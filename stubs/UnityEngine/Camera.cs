// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Camera with real projection maths (nothing is rendered), Light (state).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

	public class Camera : Behaviour
	{
		float aspectSet = -1f;

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0.020f);
		public RenderTexture targetTexture { get; set; }
		public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;

		/// <summary>
		/// Nothing is rendered in this stub, so this never holds a camera that is drawing, as it
		/// would during rendering in Unity; in the shown code it is only set back to null by
		/// GUI.EngineReset.
		/// </summary>
		public static Camera current { get; internal set; }

		static IEnumerable<Camera> Enabled()
		{
			foreach (Object o in FindObjectsOfType(typeof(Camera)))
			{
				var c = o as Camera;
				if (c != null && c.enabled && c.gameObject.activeInHierarchy) yield return c;
			}
		}
		public static Camera main
		{
			get
			{
				foreach (var c in Enabled()) if (c.gameObject.CompareTag("MainCamera")) return c;
				return null;
			}
		}
		public static Camera mainCamera => main;

		// ---- sizes ----
		float TargetWidth => targetTexture != null ? targetTexture.width : Screen.width;
		float TargetHeight => targetTexture != null ? targetTexture.height : Screen.height;
		public Rect pixelRect
		{
			get
			{
				Rect r = rect;
				float x0 = Mathf.Clamp01(r.x), y0 = Mathf.Clamp01(r.y), x1 = Mathf.Clamp01(r.x + r.width), y1 = Mathf.Clamp01(r.y + r.height);
				return new Rect(x0 * TargetWidth, y0 * TargetHeight, (x1 - x0) * TargetWidth, (y1 - y0) * TargetHeight);
			}
			set { rect = new Rect(value.x / TargetWidth, value.y / TargetHeight, value.width / TargetWidth, value.height / TargetHeight); }
		}
		public float aspect
		{
			get { if (aspectSet > 0f) return aspectSet; Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; }
			set => aspectSet = value;
		}

		// ---- projections: camera space has +z forward (the transform's axes) ----
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			if (orthographic)
				return new Vector3(0.5f + l.x / (2f * orthographicSize * aspect), 0.5f + l.y / (2f * orthographicSize), l.z);
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector3(0.5f + l.x / (2f * t * aspect * l.z), 0.5f + l.y / (2f * t * l.z), l.z);
		}
		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect p = pixelRect;
			return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));

		// ---- rendering: nothing is drawn ----
		public void ResetReplacementShader() { }
		/// <summary>Reverts the camera's settings to their defaults.</summary>
		public void Reset()
		{
			fieldOfView = 60f; nearClipPlane = 0.3f; farClipPlane = 1000f; orthographic = false; orthographicSize = 5f;
			rect = new Rect(0f, 0f, 1f, 1f); depth = 0f; cullingMask = -1; clearFlags = CameraClearFlags.Skybox;
			backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0.020f); targetTexture = null;
			renderingPath = RenderingPath.UsePlayerSettings; aspectSet = -1f;
		}
	}

	/// <summary>
	/// Has no members here, unlike Unity's Light with its type, colour, intensity and range.
	/// </summary>
	public class Light : Behaviour
	{
	}
}
