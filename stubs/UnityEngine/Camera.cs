// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Camera with real projection maths (nothing is rendered), Light (state).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }
	[Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

	public class Camera : Behaviour
	{
		float aspectSet = -1f;
		bool hasProjection;
		Matrix4x4 customProjection;

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public bool isOrthoGraphic { get => orthographic; set => orthographic = value; }
		public float orthographicSize { get; set; } = 5f;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public int eventMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0.020f);
		public RenderTexture targetTexture { get; set; }
		public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
		public RenderingPath actualRenderingPath => renderingPath == RenderingPath.UsePlayerSettings ? RenderingPath.Forward : renderingPath;
		public DepthTextureMode depthTextureMode { get; set; }
		public bool hdr { get; set; }
		public bool useOcclusionCulling { get; set; } = true;
		public float[] layerCullDistances { get; set; } = new float[32];
		public bool layerCullSpherical { get; set; }
		public Vector3 velocity => Vector3.zero;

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
		public static Camera[] allCameras { get { var l = new List<Camera>(Enabled()); return l.ToArray(); } }
		public static int allCamerasCount => allCameras.Length;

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
		public int pixelWidth => (int)pixelRect.width;
		public int pixelHeight => (int)pixelRect.height;
		public float aspect
		{
			get { if (aspectSet > 0f) return aspectSet; Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; }
			set => aspectSet = value;
		}
		public void ResetAspect() { aspectSet = -1f; }

		// ---- matrices ----
		public Matrix4x4 worldToCameraMatrix
		{
			get => Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
			set { }
		}
		public Matrix4x4 cameraToWorldMatrix => worldToCameraMatrix.inverse;
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (hasProjection) return customProjection;
				if (orthographic)
				{
					float hw = orthographicSize * aspect;
					return Matrix4x4.Ortho(-hw, hw, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane);
				}
				return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
			}
			set { customProjection = value; hasProjection = true; }
		}
		public void ResetProjectionMatrix() { hasProjection = false; }
		public void ResetWorldToCameraMatrix() { }

		// ---- projections: camera space has +z forward (the transform's axes) ----
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			if (orthographic)
				return new Vector3(0.5f + l.x / (2f * orthographicSize * aspect), 0.5f + l.y / (2f * orthographicSize), l.z);
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector3(0.5f + l.x / (2f * t * aspect * l.z), 0.5f + l.y / (2f * t * l.z), l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float z = position.z;
			Vector3 l;
			if (orthographic)
				l = new Vector3((position.x - 0.5f) * 2f * orthographicSize * aspect, (position.y - 0.5f) * 2f * orthographicSize, z);
			else
			{
				float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
				l = new Vector3((position.x - 0.5f) * 2f * t * aspect * z, (position.y - 0.5f) * 2f * t * z, z);
			}
			return transform.position + transform.rotation * l;
		}
		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect p = pixelRect;
			return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect p = pixelRect;
			return new Vector3(p.width == 0f ? 0f : (position.x - p.x) / p.width, p.height == 0f ? 0f : (position.y - p.y) / p.height, position.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));
		public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));
		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 a = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 b = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
			return new Ray(a, b - a);
		}
		public Ray ScreenPointToRay(Vector3 position) => ViewportPointToRay(ScreenToViewportPoint(position));

		// ---- rendering: nothing is drawn ----
		public void Render() { }
		public void RenderWithShader(Shader shader, string replacementTag) { }
		public void SetReplacementShader(Shader shader, string replacementTag) { }
		public void ResetReplacementShader() { }
		public bool RenderToCubemap(Texture cubemap) => false;
		public void CopyFrom(Camera other)
		{
			if (other == null) return;
			fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
			orthographic = other.orthographic; orthographicSize = other.orthographicSize; rect = other.rect; depth = other.depth;
			cullingMask = other.cullingMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor;
			targetTexture = other.targetTexture; renderingPath = other.renderingPath; aspectSet = other.aspectSet;
			transform.position = other.transform.position; transform.rotation = other.transform.rotation;
		}
		/// <summary>Reverts the camera's settings to their defaults.</summary>
		public void Reset()
		{
			fieldOfView = 60f; nearClipPlane = 0.3f; farClipPlane = 1000f; orthographic = false; orthographicSize = 5f;
			rect = new Rect(0f, 0f, 1f, 1f); depth = 0f; cullingMask = -1; clearFlags = CameraClearFlags.Skybox;
			backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0.020f); targetTexture = null;
			renderingPath = RenderingPath.UsePlayerSettings; aspectSet = -1f; hasProjection = false;
		}
	}

	public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
	public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
	public enum LightRenderMode { Auto = 0, ForcePixel = 1, ForceVertex = 2 }

	public class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public float spotAngle { get; set; } = 30f;
		public LightShadows shadows { get; set; }
		public float shadowStrength { get; set; } = 1f;
		public float shadowBias { get; set; } = 0.05f;
		public int cullingMask { get; set; } = -1;
		public LightRenderMode renderMode { get; set; }
		public Texture cookie { get; set; }
		public Flare flare { get; set; }
		public float bounceIntensity { get; set; } = 1f;
	}

	public class Flare : Object { }
}
