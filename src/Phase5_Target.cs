/*
 * Calls the Phase5 stage's OnTargetReached when a collider tagged Player enters this trigger,
 * using the Phase5 on this object or adding one.
 */
using UnityEngine;

public class Phase5_Target :  MonoBehaviour 
{
    Phase5 phase5;

    protected void Awake()
    {
        phase5 = GetComponent<Phase5>() ?? gameObject.AddComponent<Phase5>();
    }

    protected void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            phase5.OnTargetReached();
        }
    }
}
