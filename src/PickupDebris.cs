/*
 * A mission screen that places a waypoint on the parent Hollowed's component with role
 * "msr_sample_tube". Reaching the waypoint starts the next mission phase, notifies
 * Phase8FixedMonitor and disables this screen. Deactivate destroys the waypoint.
 */
using UnityEngine;

public class PickupDebris : BaseMissionInterfaceScreen {

    [SerializeField]
    private float radius;
    [SerializeField]
    private GameObject waypointPrefab;

    private Waypoint waypoint;

    protected override void Awake() {
        base.Awake();
    }

    protected override void Initialize() {
        base.Initialize();
    }

    protected override void Activate() {

        // If there is no Hollowed on the parent, or no component has that role, no waypoint is
        // made and the screen waits with nothing to reach.
        Hollowed hollowed = transform.parent.GetComponent<Hollowed>();
        if(hollowed != null) {
            HollowedComponent comp = hollowed.GetBuildingByRole("msr_sample_tube");
            if(comp != null) {
                waypoint = Waypoint.Create(comp.gameObject, waypointPrefab);
                waypoint.OnWaypointReached += OnTargetReached;
            }
        }

    }

    protected override void Deactivate() {

        if(waypoint != null) {
            Destroy(waypoint.gameObject);
        }

    }

    protected void OnTargetReached(Collider other) {

        _mission.StartNextMissionPhase();
        Phase8FixedMonitor.OnPickupSpecimenContainer();
        // Disabling the component after starting the next phase keeps it from handling further
        // arrivals.
        this.enabled = false;

    }
}
