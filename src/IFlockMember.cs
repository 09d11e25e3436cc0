using UnityEngine;

public interface IFlockMember {
    float influenceRange { get; }
    /// <summary>
    /// Code holding the interface can set these flags and read them back.
    /// </summary>
    bool isActive { get; set; }

    /// <summary>
    /// Settable, so code other than the member can mark it for removal.
    /// </summary>
    bool removeFromFlock { get; set; }
    bool canBePushed { get; set; }

    void ApplyQueueForce(Vector3 force);
    void ApplyRepulseForce(Vector3 force);
}
