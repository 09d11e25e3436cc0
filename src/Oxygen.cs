using UnityEngine;
using System.Collections.Generic;
using System;

public class Oxygen : MonoBehaviour
{
    /// <summary>
    /// Keyed by the requesting object; ReleaseFlow uses the same key, so a requester holds at most
    /// one entry.
    /// </summary>
    private Dictionary<object, System.Action> callbacks;
    
    public float totalOxygenTime;
    
    public float refillOxygenTime;
    
    public float _remaining;
    
    private event System.Action onOxygenDepleted
    {
        // Synchronized locks on this instance for the duration of the add, so concurrent
        // subscriptions cannot lose a handler.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
        }

        // Same instance lock as add, so a removal never interleaves with an addition.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
        }
    }

    public float remaining
    {
        set
        {
        }
    }

    public void SetValue(float val)
    {
    }

    /// <summary>
    /// Requester is the key that ReleaseFlow later uses to remove this request.
    /// </summary>
    public void RequestFlow(object requester, System.Action callback, float setTo)
    {
    }

    public void ReleaseFlow(object requester)
    {
    }

    public void RestoreIfEmpty(float amount)
    {
    }

    public void Refill()
    {
    }

    private void Update()
    {
    }
}
