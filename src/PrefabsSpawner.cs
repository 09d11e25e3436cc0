/*
 * Spawns the configured prefabs once, 0.2 s after Awake, creating NumberInstances copies of each
 * entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class PrefabsSpawner : MonoBehaviour
{	
	[System.Serializable]
	public class Prefab
	{
		public GameObject	Instance;
		public int			NumberInstances;
	}
	
	public List<Prefab> 	Prefabs;
	
	protected void Awake()
	{
		// The delay lets other objects finish their own setup before the copies appear.
		Invoke("Spawn", .2f);
	}
	
	private void Spawn()
	{
		foreach(Prefab pre in Prefabs)
		{
			// A count of zero or less spawns nothing for that entry.
			for(int i=0; i<pre.NumberInstances; i++)
			{
				// The copies are created at the prefab's own position and rotation, with no
				// parent.
				GameObject.Instantiate(pre.Instance);
			}
		}
	}
}
