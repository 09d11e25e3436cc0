// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Object: identity, destruction, instantiation (deep copy of a GameObject tree), lookups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	[Flags]
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

	public class Object
	{
		static int nextInstanceId;
		readonly int instanceId = --nextInstanceId;
		string objectName = "";
		internal bool engineDestroyed;

		public string name { get { return EngineName; } set { EngineName = value ?? ""; } }
		internal virtual string EngineName { get { return objectName; } set { objectName = value; } }
		public HideFlags hideFlags { get; set; }

		public int GetInstanceID() { return instanceId; }
		public override int GetHashCode() { return instanceId; }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.engineDestroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) PlayerLoop.ScheduleDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
		/// <summary>
		/// In this stub the allowDestroyingAssets flag is ignored, and any live object is destroyed
		/// at once. Unity refuses to destroy an asset through DestroyImmediate unless that flag is
		/// true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (!IsNull(obj)) PlayerLoop.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.engineKeepOnLoad = true;
		}

		public static Object Instantiate(Object original) { return Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, null); }

		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject ?? (original as Component)?.gameObject;
			if (go == null)
			{
				// An object that is neither a GameObject nor a component, such as a
				// ScriptableObject, is copied field by field here, so reference fields such as
				// lists stay shared with the original. Unity copies serialized fields through
				// serialization, so its clone gets lists of its own.
				Object copy = (Object)original.MemberwiseClone();
				copy.RenewIdentity(original.name + "(Clone)");
				return copy;
			}
			GameObject clone = GameObjectCloner.Clone(go, position, rotation);
			if (original is GameObject) return clone;
			int index = go.EngineComponents.IndexOf((Component)original);
			return clone.EngineComponents[index];
		}

		internal void RenewIdentity(string newName)
		{
			typeof(Object).GetField("instanceId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, --nextInstanceId);
			name = newName;
			engineDestroyed = false;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in FindObjectsOfType(type)) return o;
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			if (typeof(GameObject).IsAssignableFrom(type))
			{
				foreach (GameObject go in GameObject.EngineAll)
					if (go.activeInHierarchy && !go.engineDestroyed) found.Add(go);
				return found.ToArray();
			}
			foreach (GameObject go in GameObject.EngineAll.ToArray())
			{
				if (!go.activeInHierarchy || go.engineDestroyed) continue;
				foreach (Component c in go.EngineComponents)
					if (!c.engineDestroyed && type.IsInstanceOfType(c)) found.Add(c);
			}
			foreach (Object o in ScriptableObject.EngineAll)
				if (type.IsInstanceOfType(o) && !o.engineDestroyed) found.Add(o);
			// As Unity does, the array is of the type asked for, so (T[])FindObjectsOfType(typeof(T)) holds.
			Object[] typed = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(typed);
			return typed;
		}
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			Object[] all = FindObjectsOfType(typeof(T));
			T[] result = new T[all.Length];
			for (int i = 0; i < all.Length; i++) result[i] = (T)all[i];
			return result;
		}
	}

	/// <summary>Deep copy of a GameObject tree: components and their field values, references inside the tree remapped.</summary>
	static class GameObjectCloner
	{
		public static GameObject Clone(GameObject source, Vector3? position, Quaternion? rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(source, null, map);
			root.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component src) CopyFields(src, (Component)pair.Value, map);
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			if (!position.HasValue)
			{
				root.transform.localPosition = source.transform.localPosition;
				root.transform.localRotation = source.transform.localRotation;
			}
			root.transform.localScale = source.transform.localScale;
			PlayerLoop.Introduce(root);
			return root;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name, false);
			go.tag = source.tag;
			go.layer = source.layer;
			go.engineActiveSelf = source.engineActiveSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) go.transform.EngineAttach(parent);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.EngineComponents)
			{
				if (c is Transform) continue;
				Component copy = go.EngineCreate(c.GetType());
				map[c] = copy;
			}
			foreach (Transform child in source.transform.EngineChildren.ToArray())
				CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Transform) return;
			bool engineType;
			for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.IsNotSerialized && !engineType) continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map, engineType));
				}
			}
			if (src is Behaviour b) ((Behaviour)dst).engineEnabled = b.engineEnabled;
			dst.EngineAfterClone(src);
		}

		/// <summary>
		/// For a user component, this copies only Object references, arrays and List&lt;T&gt;. Any
		/// other reference value, such as a Serializable class instance or a Dictionary, goes to
		/// the clone as the same instance. Unity deep-copies serializable class instances and does
		/// not serialize dictionaries at all.
		/// </summary>
		static object CopyValue(object value, Dictionary<Object, Object> map, bool deep)
		{
			if (value == null) return null;
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) copy.SetValue(m, i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out Object m) ? m : e);
				return copy;
			}
			if (deep && value is IDictionary dict && value.GetType().IsGenericType)
			{
				var copy = (IDictionary)Activator.CreateInstance(value.GetType());
				foreach (DictionaryEntry e in dict) copy[e.Key] = e.Value;
				return copy;
			}
			return value;
		}
	}
}
