using UnityEngine;

public interface IFlockMember {
    /// <summary>
    /// Write-only; code holding the interface can set these flags but not read them back.
    /// </summary>
    bool isActive { set; }

    bool removeFromFlock { set; }
    bool canBePushed { set; }

    void ApplyQueueForce(Vector3 force);
    void ApplyRepulseForce(Vector3 force);
}
