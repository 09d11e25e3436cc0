// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Renderers, Mesh and MeshFilter: state only, nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }

	public class Renderer : Component
	{
		Material[] shared = new Material[0];
		bool[] instanced = new bool[0];
		public bool enabled { get; set; } = true;
		public bool castShadows { get; set; } = true;
		public ShadowCastingMode shadowCastingMode { get => castShadows ? ShadowCastingMode.On : ShadowCastingMode.Off; set => castShadows = value != ShadowCastingMode.Off; }
		public bool receiveShadows { get; set; } = true;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingLayerID { get; set; }
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; }
		public bool useLightProbes { get; set; }
		public Transform probeAnchor { get; set; }
		public bool isPartOfStaticBatch => false;
		public Matrix4x4 localToWorldMatrix => transform.localToWorldMatrix;
		public Matrix4x4 worldToLocalMatrix => transform.worldToLocalMatrix;
		// No culling is done: an enabled renderer on an active object counts as seen.
		public bool isVisible => enabled && gameObject != null && gameObject.activeInHierarchy;

		public Material sharedMaterial
		{
			get => shared.Length > 0 ? shared[0] : null;
			set { if (shared.Length == 0) { shared = new Material[1]; instanced = new bool[1]; } shared[0] = value; instanced[0] = false; }
		}
		public Material[] sharedMaterials
		{
			get => (Material[])shared.Clone();
			set { shared = value != null ? (Material[])value.Clone() : new Material[0]; instanced = new bool[shared.Length]; }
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
		public Material[] materials
		{
			get { for (int i = 0; i < shared.Length; i++) Instance(i); return (Material[])shared.Clone(); }
			set { sharedMaterials = value; for (int i = 0; i < instanced.Length; i++) instanced[i] = true; }
		}
		void Instance(int i)
		{
			if (instanced.Length != shared.Length) Array.Resize(ref instanced, shared.Length);
			if (instanced[i] || shared[i] == null) return;
			var m = new Material(shared[i]);
			m.name = shared[i].name + " (Instance)";
			shared[i] = m; instanced[i] = true;
		}

		public virtual Bounds bounds
		{
			get
			{
				var mf = GetComponent<MeshFilter>();
				Mesh m = mf != null ? mf.sharedMesh : LocalMesh();
				if (m == null) return new Bounds(transform.position, Vector3.zero);
				return WorldBounds(m.bounds, transform.localToWorldMatrix);
			}
		}
		internal virtual Mesh LocalMesh() => null;
		internal static Bounds WorldBounds(Bounds local, Matrix4x4 m)
		{
			Vector3 c = local.center, e = local.extents;
			var b = new Bounds(m.MultiplyPoint3x4(c), Vector3.zero);
			for (int i = 0; i < 8; i++)
				b.Encapsulate(m.MultiplyPoint3x4(c + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
			return b;
		}
	}

	public class MeshRenderer : Renderer { }

	public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
		public Transform rootBone { get; set; }
		public SkinQuality quality { get; set; }
		public bool updateWhenOffscreen { get; set; }
		public Bounds localBounds { get; set; }
		internal override Mesh LocalMesh() => sharedMesh;
		public void BakeMesh(Mesh mesh)
		{
			if (mesh == null || sharedMesh == null) return;
			mesh.Clear();
			mesh.vertices = sharedMesh.vertices; mesh.normals = sharedMesh.normals; mesh.uv = sharedMesh.uv; mesh.triangles = sharedMesh.triangles;
		}
		public float GetBlendShapeWeight(int index) { float w; return weights.TryGetValue(index, out w) ? w : 0f; }
		public void SetBlendShapeWeight(int index, float value) { weights[index] = value; }
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[0];
		public bool useWorldSpace { get; set; } = true;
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
		public override Bounds bounds
		{
			get
			{
				if (positions.Length == 0) return new Bounds(transform.position, Vector3.zero);
				Vector3 p0 = useWorldSpace ? positions[0] : transform.TransformPoint(positions[0]);
				var b = new Bounds(p0, Vector3.zero);
				foreach (var p in positions) b.Encapsulate(useWorldSpace ? p : transform.TransformPoint(p));
				return b;
			}
		}
	}

	public class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public bool autodestruct { get; set; }
		public float minVertexDistance { get; set; } = 0.1f;
		public void Clear() { }
	}

	public enum TextAlignment { Left = 0, Center = 1, Right = 2 }

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public Font font { get; set; }
		public TextAnchor anchor { get; set; } = TextAnchor.UpperLeft;
		public TextAlignment alignment { get; set; } = TextAlignment.Left;
		public float characterSize { get; set; } = 1f;
		public float lineSpacing { get; set; } = 1f;
		public float offsetZ { get; set; }
		public float tabSize { get; set; } = 4f;
		public bool richText { get; set; } = true;
	}

	public class Mesh : Object
	{
		Vector3[] verts = new Vector3[0];
		int[][] subMeshes = { new int[0] };
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector4[] tangents { get; set; } = new Vector4[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Vector2[] uv1 { get => uv2; set => uv2 = value; }
		public Vector2[] uv2 { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public Color32[] colors32
		{
			get { var r = new Color32[colors.Length]; for (int i = 0; i < r.Length; i++) r[i] = colors[i]; return r; }
			set { var r = new Color[value?.Length ?? 0]; for (int i = 0; i < r.Length; i++) r[i] = value[i]; colors = r; }
		}
		public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
		public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
		public Bounds bounds { get; set; }
		public bool isReadable => true;

		public Mesh() { }

		public Vector3[] vertices
		{
			get => (Vector3[])verts.Clone();
			set { verts = value != null ? (Vector3[])value.Clone() : new Vector3[0]; RecalculateBounds(); }
		}
		public int vertexCount => verts.Length;
		public int[] triangles
		{
			get
			{
				var all = new List<int>();
				foreach (var s in subMeshes) all.AddRange(s);
				return all.ToArray();
			}
			set { subMeshes = new[] { value != null ? (int[])value.Clone() : new int[0] }; }
		}
		public int subMeshCount
		{
			get => subMeshes.Length;
			set { int old = subMeshes.Length; Array.Resize(ref subMeshes, Math.Max(1, value)); for (int i = old; i < subMeshes.Length; i++) subMeshes[i] = new int[0]; }
		}
		public int[] GetTriangles(int submesh) => (int[])subMeshes[submesh].Clone();
		public int[] GetIndices(int submesh) => GetTriangles(submesh);
		public void SetTriangles(int[] triangles, int submesh)
		{
			if (submesh >= subMeshes.Length) subMeshCount = submesh + 1;
			subMeshes[submesh] = triangles != null ? (int[])triangles.Clone() : new int[0];
		}
		public void SetIndices(int[] indices, MeshTopology topology, int submesh) { SetTriangles(indices, submesh); }

		public void Clear() { Clear(true); }
		public void Clear(bool keepVertexLayout)
		{
			verts = new Vector3[0]; subMeshes = new[] { new int[0] };
			normals = new Vector3[0]; tangents = new Vector4[0]; uv = new Vector2[0]; uv2 = new Vector2[0]; colors = new Color[0];
			bounds = new Bounds(Vector3.zero, Vector3.zero);
		}
		public void RecalculateBounds()
		{
			if (verts.Length == 0) { bounds = new Bounds(Vector3.zero, Vector3.zero); return; }
			var b = new Bounds(verts[0], Vector3.zero);
			foreach (var v in verts) b.Encapsulate(v);
			bounds = b;
		}
		public void RecalculateNormals()
		{
			var n = new Vector3[verts.Length];
			foreach (var s in subMeshes)
				for (int i = 0; i + 2 < s.Length; i += 3)
				{
					Vector3 f = Vector3.Cross(verts[s[i + 1]] - verts[s[i]], verts[s[i + 2]] - verts[s[i]]);
					n[s[i]] += f; n[s[i + 1]] += f; n[s[i + 2]] += f;
				}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			normals = n;
		}
		public void Optimize() { }
		public void MarkDynamic() { }
		public void UploadMeshData(bool markNoLogerReadable) { }
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true)
		{
			var v = new List<Vector3>(); var t = new List<int>();
			foreach (var c in combine)
			{
				if (c.mesh == null) continue;
				int b = v.Count;
				foreach (var p in c.mesh.verts) v.Add(useMatrices ? c.transform.MultiplyPoint3x4(p) : p);
				foreach (var i in c.mesh.triangles) t.Add(b + i);
			}
			vertices = v.ToArray(); triangles = t.ToArray();
		}
	}

	public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

	public struct CombineInstance
	{
		public Mesh mesh;
		public int subMeshIndex;
		public Matrix4x4 transform;
	}

	public struct BoneWeight
	{
		public float weight0, weight1, weight2, weight3;
		public int boneIndex0, boneIndex1, boneIndex2, boneIndex3;
	}

	public class MeshFilter : Component
	{
		Mesh shared;
		bool own;
		public Mesh sharedMesh { get => shared; set { shared = value; own = false; } }
		// Like Unity: reading mesh makes (once) this filter's own copy of the shared mesh.
		public Mesh mesh
		{
			get
			{
				if (!own)
				{
					if (shared == null) shared = new Mesh();
					else
					{
						var m = new Mesh { name = shared.name + " Instance" };
						m.vertices = shared.vertices; m.normals = shared.normals; m.uv = shared.uv; m.uv2 = shared.uv2;
						m.colors = shared.colors; m.tangents = shared.tangents;
						m.subMeshCount = shared.subMeshCount;
						for (int i = 0; i < shared.subMeshCount; i++) m.SetTriangles(shared.GetTriangles(i), i);
						m.bounds = shared.bounds;
						shared = m;
					}
					own = true;
				}
				return shared;
			}
			set { shared = value; own = true; }
		}
	}
}
