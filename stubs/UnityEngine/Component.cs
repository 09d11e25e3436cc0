// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Component and Behaviour, with the hooks through which the player loop drives engine components.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		GameObject owner;
		internal bool engineAwoken;

		internal void EngineBind(GameObject go) { owner = go; }
		internal override string EngineName { get { return owner == null ? "" : owner.name; } set { if (owner != null) owner.name = value; } }

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner == null ? null : owner.transform; } }
		public bool CompareTag(string t) { return owner.CompareTag(t); }

		/// <summary>Once, when the component is first on an active object (where Awake would run).</summary>
		internal virtual void EngineAwake() { }
		/// <summary>Each fixed step, after FixedUpdate, for components on active objects (Behaviours: enabled ones).</summary>
		internal virtual void EngineFixedUpdate(float dt) { }
		/// <summary>Each frame, after Update and coroutines, before LateUpdate.</summary>
		internal virtual void EngineUpdate(float dt) { }
		/// <summary>When the component is destroyed.</summary>
		internal virtual void EngineOnDestroy() { }
		/// <summary>After Instantiate copied the fields of source into this component.</summary>
		internal virtual void EngineAfterClone(Component source) { }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return owner.GetComponentInChildren<T>(includeInactive); }
		public Component[] GetComponentsInChildren(Type type) { return owner.GetComponentsInChildren(type); }
		public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }

		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { owner.SendMessage(methodName, options); }

		// Shortcuts (Unity 4)
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Light light { get { return GetComponent<Light>(); } }
	}

	public class Behaviour : Component
	{
		internal bool engineEnabled = true;

		public bool enabled
		{
			get { return engineEnabled; }
			set
			{
				if (engineEnabled == value) return;
				engineEnabled = value;
				PlayerLoop.EnabledChanged(this);
			}
		}
		public bool isActiveAndEnabled { get { return engineEnabled && !engineDestroyed && gameObject != null && gameObject.activeInHierarchy; } }
	}
}
