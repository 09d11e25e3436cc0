// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Renderers, Mesh and MeshFilter: state only, nothing is drawn.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] shared = new Material[0];
		bool[] instanced = new bool[0];
		public bool enabled { get; set; } = true;

		public Material sharedMaterial
		{
			get => shared.Length > 0 ? shared[0] : null;
			set { if (shared.Length == 0) { shared = new Material[1]; instanced = new bool[1]; } shared[0] = value; instanced[0] = false; }
		}
		// Like Unity: reading material makes (once) an instance of the shared material for this renderer.
		public Material material
		{
			get
			{
				if (shared.Length == 0) return null;
				Instance(0);
				return shared[0];
			}
			set { sharedMaterial = value; if (instanced.Length > 0) instanced[0] = true; }
		}
		void Instance(int i)
		{
			if (instanced.Length != shared.Length) Array.Resize(ref instanced, shared.Length);
			if (instanced[i] || shared[i] == null) return;
			var m = new Material(shared[i]);
			m.name = shared[i].name + " (Instance)";
			shared[i] = m; instanced[i] = true;
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		public Transform[] bones { get; set; } = new Transform[0];
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[0];
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public int positionCount { get => positions.Length; set => SetVertexCount(value); }
		public void SetVertexCount(int count) { Array.Resize(ref positions, Math.Max(0, count)); }
		public void SetPosition(int index, Vector3 position)
		{
			if (index < 0 || index >= positions.Length) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
			positions[index] = position;
		}
		public Vector3 GetPosition(int index) => index >= 0 && index < positions.Length ? positions[index] : Vector3.zero;
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
	}

	public class TrailRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class Mesh : Object
	{
		public Bounds bounds { get; set; }

		public Mesh() { }
	}

	public class MeshFilter : Component
	{
		Mesh shared;
		public Mesh sharedMesh { get => shared; set { shared = value; } }
	}
}
