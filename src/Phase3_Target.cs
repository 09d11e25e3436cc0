/*
 * Calls the Phase3 stage's OnTargetReached when a collider tagged Player enters this trigger,
 * using the Phase3 on this object or adding one.
 */
using UnityEngine;

public class Phase3_Target : MonoBehaviour 
{
    Phase3 phase3;

    protected void Awake()
    {
        phase3 = GetComponent<Phase3>() ?? gameObject.AddComponent<Phase3>();
    }


    protected void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            phase3.OnTargetReached();
        }
    }
}
