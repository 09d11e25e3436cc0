using System;
using System.Collections.Generic;
using UnityEngine;

public class SceneManager : MonoBehaviour {
	
	public List<SceneConfiguration> configs;
	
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
	
	public void Load(string s) {
	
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
		}
		
		public void Load() {
			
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
		
		public ConfigurationEntry(ManagedSceneObject mso) {
			
		}
		
		public void CopyFrom(ManagedSceneObject mso) {
			
		}
		
		public void Apply() {
			
		}
		
		public bool used;
	}

}
