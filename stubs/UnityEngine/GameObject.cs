// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// GameObject: components, tag, layer, activation, lookups, messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> EngineAll = new List<GameObject>();
		internal readonly List<Component> EngineComponents = new List<Component>();
		internal bool engineActiveSelf = true;
		internal bool engineKeepOnLoad;
		string objectTag = "Untagged";
		Transform objectTransform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type t in components) AddComponent(t);
		}
		internal GameObject(string name, bool introduce)
		{
			this.name = name;
			EngineAll.Add(this);
			objectTransform = (Transform)EngineCreate(typeof(Transform));
		}

		public Transform transform { get { return objectTransform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is taken as a tag, and null becomes "Untagged", unlike Unity, which throws
		/// when the tag is not defined in the project's tag list.
		/// </summary>
		public string tag { get { return objectTag; } set { objectTag = value ?? "Untagged"; } }
		/// <summary>
		/// Any integer is stored, unlike Unity, which accepts only layers 0 to 31 and logs an error
		/// for others.
		/// </summary>
		public int layer { get; set; }
		public bool activeSelf { get { return engineActiveSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				if (engineDestroyed) return false;
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.engineActiveSelf) return false;
				return true;
			}
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		/// <summary>
		/// Plain string equality; Unity reports an error when asked to compare with a tag that is
		/// not defined, whereas here an undefined tag simply gives false.
		/// </summary>
		public bool CompareTag(string t) { return objectTag == t; }

		public void SetActive(bool value)
		{
			if (engineActiveSelf == value) return;
			engineActiveSelf = value;
			PlayerLoop.ActivationChanged(this);
		}
		public void SetActiveRecursively(bool state)
		{
			foreach (Transform t in transform.EngineDescendantsAndSelf()) t.gameObject.engineActiveSelf = state;
			PlayerLoop.ActivationChanged(this);
		}

		// Components
		internal Component EngineCreate(Type type)
		{
			Component c;
			try { c = (Component)Activator.CreateInstance(type, true); }
			catch (MissingMethodException) { c = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type); }
			c.EngineBind(this);
			EngineComponents.Add(c);
			return c;
		}

		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (t != null && GetComponent(t) == null) AddComponent(t);
			Component c = EngineCreate(componentType);
			PlayerLoop.Introduce(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in EngineComponents)
				if (!c.engineDestroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return EngineComponents.FirstOrDefault(c => !c.engineDestroyed && c.GetType().Name == type); }
		public Component[] GetComponents(Type type) { return EngineComponents.Where(c => !c.engineDestroyed && type.IsInstanceOfType(c)).ToArray(); }
		public T[] GetComponents<T>() { return EngineComponents.Where(c => !c.engineDestroyed && c is T).Cast<T>().ToArray(); }

		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			foreach (Transform t in transform.EngineDescendantsAndSelf())
			{
				if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			var list = new List<Component>();
			foreach (Transform t in transform.EngineDescendantsAndSelf())
				if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents(type));
			return list.ToArray();
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
		public Component GetComponentInParent(Type type)
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

		// Shortcuts (Unity 4)
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		// Lookups
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			if (name.Contains("/"))
			{
				// A path with a leading "/" starts at a root; without one, at any object of the first name.
				bool rooted = name.StartsWith("/");
				string path = name.TrimStart('/');
				int slash = path.IndexOf('/');
				string rootName = slash < 0 ? path : path.Substring(0, slash);
				foreach (GameObject go in EngineAll)
				{
					if (go.engineDestroyed || (rooted && go.transform.parent != null) || go.name != rootName) continue;
					if (slash < 0) { if (go.activeInHierarchy) return go; continue; }
					Transform t = go.transform.Find(path.Substring(slash + 1));
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			foreach (GameObject go in EngineAll)
				if (!go.engineDestroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		/// <summary>
		/// An undefined tag just finds nothing here, unlike Unity, which throws for a tag that is
		/// not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in EngineAll)
				if (!go.engineDestroyed && go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		// Messages, by reflection, to every MonoBehaviour of the object (enabled or not) while the object is active
		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = EngineDeliver(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal bool EngineDeliver(string methodName, object value)
		{
			if (!activeInHierarchy) return false;
			bool received = false;
			foreach (Component c in EngineComponents.ToArray())
			{
				if (c.engineDestroyed || !(c is MonoBehaviour mb)) continue;
				received |= PlayerLoop.Invoke(mb, methodName, value, true);
			}
			return received;
		}
	}
}
