using UnityEngine;


/// <summary>
/// Holds debris prefabs without the spare part.
/// </summary>
public class Phase9DebrisReplacer : MonoBehaviour
{
    #region replaced debris script
	
	[SerializeField] private GameObject[] debrisParts; // not include spare
	
	private Transform _trans;
	
	private void Awake()
	{
	}

    #endregion
}
