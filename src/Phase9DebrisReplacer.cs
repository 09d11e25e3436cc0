using UnityEngine;


/// <summary>
/// Holds debris prefabs without the spare part.
/// </summary>
public class Phase9DebrisReplacer : MonoBehaviour
{
    #region replaced debris script
	
	[SerializeField] private GameObject[] debrisParts; // not include spare
	
	private Transform _trans;
	
	public GameObject[] allDebrisParts { get { return debrisParts; } }
	
	private void Awake()
	{
		_trans = transform;
	}
	
	/// <summary>
	/// A hit on anything of the Phase9 ship reaches its screen.
	/// </summary>
	private void OnCollisionEnter( Collision c )
	{
		Phase9 phase9 = c.gameObject.GetComponentInParent<Phase9>();
		if( phase9 != null )
			phase9.OnHitObject( c );
	}

    #endregion
}
