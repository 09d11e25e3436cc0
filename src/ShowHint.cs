/*
 * A mission screen with serialized goal text, hint text and wait time. On activation it looks up
 * the InitializeRepairISSMission among its parents and keeps it.
 */
using UnityEngine;

public class ShowHint : BaseMissionInterfaceScreen {
    [SerializeField]
    private string goalText;
    [SerializeField]
    private string hintText;
    [SerializeField]
    private float waitTime;

    private InitializeRepairISSMission _phase;

    protected override void Awake() {
        base.Awake();
    }

    protected override void Initialize() {
        base.Initialize();
    }

    protected override void Activate() {
        _phase = GetComponentInParent<InitializeRepairISSMission>();
    }

    protected override void Deactivate() {
    }
}
