/*
 * Tracks oxygen on a scale from 0 to OXYGEN_MAX (100), stored in _remaining. While any requester
 * is registered, each Update moves the level toward the requested flow target at the refill rate.
 * Otherwise it drains a full tank over totalOxygenTime seconds, announces the low and danger
 * levels once each, and raises onOxygenDepleted once when the level reaches zero. Init and Refill
 * rearm those levels. SetValue clears the depleted flag whenever the level is above zero, so
 * depletion can be raised again after oxygen returns.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Oxygen : MonoBehaviour
{
    /// <summary>
    /// Keyed by requester. A null value means the callback has already run or none was given, and
    /// the key alone keeps the flow active until ReleaseFlow removes it.
    /// </summary>
    private Dictionary<object, System.Action> callbacks;
    
    public float totalOxygenTime;
    
    public float refillOxygenTime;
    
    /// <summary>
    /// Backing store for currentOxygen and remaining; it is public, so it is serialized and can be
    /// edited in the inspector.
    /// </summary>
    public float _remaining;
    
    public event System.Action onOxygenDepleted
    {
        // Synchronized locks the instance while a handler is added or removed.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            _onOxygenDepleted += value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            _onOxygenDepleted -= value;
        }
    }

    public float remaining
    {
        set
        {
            _remaining = value;
        }
    }

    public void SetValue(float val)
    {
        // Clamps to 0..100: SetValue(130) stores 100 and SetValue(-5) stores 0.
        currentOxygen = Mathf.Clamp(val, 0f, maxOxygen);
        // Only a positive level clears depleted; setting 0 leaves the flag as it was.
        if (currentOxygen > 0f)
            depleted = false;
    }

    public void RequestFlow(object requester, System.Action callback, float setTo)
    {
        if (callbacks == null)
            callbacks = new Dictionary<object, System.Action>();
        // A repeat request from the same requester replaces its callback. The target is shared, so
        // the latest request from any requester wins.
        callbacks[requester] = callback;
        flowTarget = Mathf.Clamp(setTo, 0f, maxOxygen);
    }

    public void ReleaseFlow(object requester)
    {
        // Releasing an unknown requester, or releasing before any request, does nothing. Once the
        // last requester is gone, Update goes back to draining.
        if (callbacks != null)
            callbacks.Remove(requester);
    }

    public void RestoreIfEmpty(float amount)
    {
        // Acts only at zero or below; any oxygen left is kept as is.
        if (currentOxygen <= 0f)
            SetValue(amount);
    }

    public void Refill()
    {
        // Also rearms the low and danger levels so they fire again on the next drain.
        SetValue(maxOxygen);
        lowOxygen.Reset();
        dangerOxygen.Reset();
    }

    private void Update()
    {
        // While flows are registered, the tank neither drains nor checks for depletion.
        if (callbacks != null && callbacks.Count > 0)
        {
            // A requested flow moves the oxygen to its level at the refill rate; each callback
            // runs once when the level is reached.
            float step = maxOxygen / Mathf.Max(refillOxygenTime, 0.0001f) * Time.deltaTime;
            // With refillOxygenTime 5 the rate is 20 per second, so at 60 fps each frame moves
            // about 0.33 toward the target. Max guards against a zero refill time.
            SetValue(Mathf.MoveTowards(currentOxygen, flowTarget, step));
            // Approximately lets float rounding count as reaching the target. This is checked
            // every frame the level stays there.
            if (Mathf.Approximately(currentOxygen, flowTarget))
            {
                // Iterates over a copy of the keys, because assigning callbacks[requester] while
                // enumerating the dictionary would invalidate the enumerator.
                foreach (object requester in new List<object>(callbacks.Keys))
                {
                    System.Action callback;
                    // A callback earlier in this loop may have released this requester.
                    if (!callbacks.TryGetValue(requester, out callback))
                        continue;
                    // Nulled before the call so the entry stays but cannot run twice. A callback
                    // that calls RequestFlow again installs a fresh one.
                    callbacks[requester] = null;
                    if (callback != null)
                        callback();
                }
            }
            // Skips the drain below for this frame.
            return;
        }

        // After depletion, or with no positive tank time, nothing drains until SetValue raises the
        // level.
        if (depleted || totalOxygenTime <= 0f)
            return;

        // Drains 100 / totalOxygenTime per second, floored at 0: a 300-second tank loses about
        // 0.33 per second.
        currentOxygen = Mathf.Max(0f, currentOxygen - maxOxygen / totalOxygenTime * Time.deltaTime);
        if (useLowStandby)
        {
            // Levels take a fraction of the maximum, e.g. 15 of 100 is 0.15.
            lowOxygen.Check(currentOxygen / maxOxygen);
            dangerOxygen.Check(currentOxygen / maxOxygen);
        }
        if (currentOxygen <= 0f)
        {
            // Set before the event so it fires once per depletion.
            depleted = true;
            if (_onOxygenDepleted != null)
                _onOxygenDepleted();
        }
    }

    /// <summary>
    /// A level of oxygen, as a fraction of the maximum; onStart fires once when the oxygen falls
    /// below it, again only after a refill.
    /// </summary>
    [Serializable]
    public class Level
    {
        public float fraction;
        public event System.Action onStart;
        /// <summary>
        /// Stays true after the first firing until Reset.
        /// </summary>
        private bool started;

        public Level(float fraction)
        {
            this.fraction = fraction;
        }

        public void Check(float current)
        {
            // Fires only when current is strictly below fraction: 0.15 does not trigger the 0.15
            // level, but 0.149 does.
            if (started || current >= fraction)
                return;
            started = true;
            if (onStart != null)
                onStart();
        }

        public void Reset()
        {
            started = false;
        }
    }

    /// <summary>
    /// Static and not readonly, so changing it changes maxOxygen for every instance.
    /// </summary>
    public static float OXYGEN_MAX = 100f;

    /// <summary>
    /// Low at 15% and danger at 5% of the maximum unless changed in the inspector.
    /// </summary>
    public Level lowOxygen = new Level(0.15f);
    public Level dangerOxygen = new Level(0.05f);

    private System.Action _onOxygenDepleted;
    private bool depleted;
    /// <summary>
    /// True by default, so levels are announced until SetUseLowStandby(false) is called.
    /// </summary>
    private bool useLowStandby = true;
    /// <summary>
    /// One target shared by all requesters, set by the latest RequestFlow.
    /// </summary>
    private float flowTarget;

    public float maxOxygen
    {
        get { return OXYGEN_MAX; }
    }

    public float currentOxygen
    {
        get { return _remaining; }
        set { _remaining = value; }
    }

    /// <summary>
    /// Seconds a full tank lasts.
    /// </summary>
    public float OxygenMaxTime
    {
        set { totalOxygenTime = value; }
    }

    public float GetOxygen()
    {
        return currentOxygen;
    }

    /// <summary>
    /// Starts with amount of oxygen that runs out in depletionTime seconds.
    /// </summary>
    public void Init(float amount, float depletionTime)
    {
        // Scales a full tank's time so the given amount lasts depletionTime. For example, amount
        // 50 over 120 seconds gives a 240-second full tank. Max guards against an amount of 0.
        totalOxygenTime = depletionTime * maxOxygen / Mathf.Max(amount, 0.0001f);
        SetValue(amount);
        lowOxygen.Reset();
        dangerOxygen.Reset();
        // Drops pending flows so Update returns to draining.
        if (callbacks != null)
            callbacks.Clear();
    }

    /// <summary>
    /// With low standby off the low and danger levels are not announced.
    /// </summary>
    public void SetUseLowStandby(bool use)
    {
        useLowStandby = use;
    }

    /// <summary>
    /// The scene's own refill: the tank is full again.
    /// </summary>
    public void OxygenSceneRefill()
    {
        Refill();
    }
}
