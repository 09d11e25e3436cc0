/*
 * When an object tagged Player enters this trigger, it tells the Phase 9 screen, which loads its
 * outro only while it is current.
 */
using UnityEngine;

public class Phase9_Target : MonoBehaviour
{
    private Phase9 phase9;

    // Use this for initialization
    protected void Awake()
    {
        phase9 = InterfaceManager.Instance.GetScreenByType( typeof( Phase9 ) ) as Phase9;
    }

    protected void OnTriggerEnter( Collider other )
    {
        if( other.gameObject.tag == "Player" ) {
            phase9.OnTargetReached();
        }
    }
}
