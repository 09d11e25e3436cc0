using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

/// <summary> 
/// A flock controls the cumulative behaviour of multiple IFlockMembers.
/// This completely decouples the flocking behaviour from the members themselves.
/// For example, you can create one flock for Single Wide boids and another for Double Wides.
/// </summary>
[Serializable]
public class Flock {
    const float conflictAngle = -0.8f;

    public List<IFlockMember> members;

    public bool flatFlocking;

    public Flock() {
        members = new List<IFlockMember>();
    }

    public void AddMember(IFlockMember f) {
        members.Add(f);
        f.isActive = true;
    }

    public void Add(GameObject go) {
        // Each call adds a new SimpleFlockMember, so adding the same object twice gives it two
        // members.
        IFlockMember f = go.AddComponent<SimpleFlockMember>();
        AddMember(f);
    }

    public void CleanupMembers() {
    }

    void Compare(IFlockMember a, IFlockMember b) {
    }

    void Repulse(IFlockMember a, IFlockMember b, Vector3 dirN, float distFrac) {
    }

    public void DoUpdate() {
    }
}
