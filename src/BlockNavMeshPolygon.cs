using UnityEngine;

public partial class BlockNavMeshPolygon : MonoBehaviour
{
	private NavigationPolygon _poly;
	public int[] blockLayers;
	private int originalLayers;
	bool blocked = false;
	void Start ()
	{
		_poly = transform.GetComponent<NavigationPoint>().currentPolygon;
		originalLayers = _poly.blockLayers;
	}
	
	public void Unblock()
	{
		foreach (int layer in blockLayers)
		{
			_poly.blockLayers &= ~(1 << layer);
		}
		NotifyNavigators();
	}
	
	public void Block()
	{
		foreach (int layer in blockLayers)
		{
			_poly.blockLayers |= (1 << layer);
		}
		NotifyNavigators();
	}

	// Tell every navigation entity that this polygon changed
	void NotifyNavigators()
	{
		foreach (MonoBehaviour m in FindObjectsOfType<MonoBehaviour>())
		{
			if (m is INavigationEntity)
				((INavigationEntity)m).OnNavMeshUpdated(_poly);
		}
	}

	#if UNITY_EDITOR
	void OnDrawGizmos()
	{
		if ((_poly != null)) 
			_poly.DrawGizmos();
	}
	#endif
}
