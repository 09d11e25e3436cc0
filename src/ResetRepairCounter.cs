/*
 * On Initialize it calls onPhase8CounterExpire on the monitor assigned in the Inspector;
 * activating it does nothing.
 */
using UnityEngine;

public class ResetRepairCounter : BaseMissionInterfaceScreen {

    [SerializeField]
    private Phase8FixedMonitor monitor;

    protected override void Initialize() {
        monitor.onPhase8CounterExpire();
    }

    protected override void Activate() {
    }
}
