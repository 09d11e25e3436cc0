using System.Collections.Generic;
using UnityEngine;

namespace Game.Pooling {
	/// <summary>
	/// Copies of a prefab kept for reuse: an inactive copy is handed out again, else a new one is made.
	/// </summary>
	public static class Pool {
		static Dictionary<GameObject, List<GameObject>> pools = new Dictionary<GameObject, List<GameObject>>();

		public static GameObject Get(GameObject prefab) {
			List<GameObject> pool;
			if(!pools.TryGetValue(prefab, out pool))
				pools[prefab] = pool = new List<GameObject>();
			pool.RemoveAll(go => go == null);
			GameObject instance = pool.Find(go => !go.activeSelf);
			if(instance == null) {
				instance = (GameObject) Object.Instantiate(prefab);
				pool.Add(instance);
			}
			instance.SetActive(true);
			return instance;
		}
	}
}
