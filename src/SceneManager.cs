using System;
using System.Collections.Generic;
using UnityEngine;

public class SceneManager : MonoBehaviour {
	
	public List<SceneConfiguration> configs;
	
	/// <summary>The camera cuts of each cutscene of the scene.</summary>
	public List<Cutscene> cutscenes;
	
	/// <summary>The index of the configuration loaded last.</summary>
	public int CurrentSceneIndex { get; private set; }
	
	static SceneManager instance;
	
	/// <summary>
	/// The scene's SceneManager.
	/// </summary>
	public static SceneManager Instance {
		get {
			if (instance == null) instance = FindObjectOfType(typeof(SceneManager)) as SceneManager;
			return instance;
		}
	}
	
	/// <summary>
	/// The scene goes back to its first configuration.
	/// </summary>
	public void Init() {
		if (configs != null && configs.Count > 0)
			Load(configs[0].name);
	}
	
	/// <summary>
	/// Applies the configuration of that name to its objects.
	/// </summary>
	public void Load(string name) {
		CurrentSceneIndex = configs.FindIndex(c => c.name == name);
		configs[CurrentSceneIndex].Load();
	}
	
	public Cutscene GetCutscene(string name) {
		return cutscenes.Find(c => c.name == name);
	}
	
	[Serializable]
	public class Cutscene {
		public string name;
		public CamCut[] cams;
	}
	
	[Serializable]
	public class SceneConfiguration {
		public string name;
		public List<ConfigurationEntry> objects;
		
		/// <summary>
		/// The entry list starts empty, never null.
		/// </summary>
		public SceneConfiguration(string name) {
			this.name = name;
			objects = new List<ConfigurationEntry>();
		}
		
		public ConfigurationEntry this[ManagedSceneObject index] {
			get { return null; }
		}
		
		public void Add(ManagedSceneObject mso) {
			objects.Add(new ConfigurationEntry(mso));
		}
		
		public void Load() {
			foreach (ConfigurationEntry entry in objects)
				entry.Apply();
		}
		
		public void Sort() {
			
		}
	}
	
	[Serializable]
	public class ConfigurationEntry {
		/// <summary>
		/// The @ prefix lets the C# keyword object be used as a field name.
		/// </summary>
		public ManagedSceneObject @object;
		
		public bool active;
		public Vector3 position;
		public Quaternion rotation;
		
		public ConfigurationEntry(ManagedSceneObject mso) {
			CopyFrom(mso);
		}
		
		/// <summary>
		/// Keeps the object with its state now: active or not, position and rotation.
		/// </summary>
		public void CopyFrom(ManagedSceneObject mso) {
			@object = mso;
			active = mso.gameObject.activeSelf;
			position = mso.transform.position;
			rotation = mso.transform.rotation;
		}
		
		public void Apply() {
			@object.gameObject.SetActive(active);
			@object.transform.position = position;
			@object.transform.rotation = rotation;
		}
		
		public bool used;
	}

}
