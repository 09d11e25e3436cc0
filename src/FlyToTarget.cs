/*
 * A mission screen that guides the player to the refill station chosen by the parent phase's
 * station type. Activate subscribes to the phase's oxygen and time events, places a waypoint on
 * the station, optionally starts a debris timer, and hooks the station's collision trigger.
 * Entering the station starts an oxygen refill and broadcasts STOP PASSIVE GRIPPERS. Deactivate
 * removes every subscription, sends START PASSIVE GRIPPERS if the station was entered, stops the
 * building refill and destroys the waypoint.
 */
using UnityEngine;

public class FlyToTarget : BaseMissionInterfaceScreen {

    [SerializeField]
    protected Phase8FixedMonitor monitor;
    [SerializeField]
    protected GameObject waypointPrefab;

    protected Waypoint waypoint;

    private OxygenRefillStation _refillStation;
    private InitializeRepairISSMission _phase;
    private DebrisTimer _debrisTimer;

    public bool canRefillOxygen;
    public bool useDebrisTimer;
    public string goalText;
    public string hintText;
    private bool alreadyInStation = false;

    protected override void Activate() {

        _phase = GetComponentInParent<InitializeRepairISSMission>();
        // These handlers are removed again in Deactivate. Without that, each activation would add
        // another copy to the phase.
        _phase.onDetected += OnOutOfOxygen;
        _phase.onExpire += OnOutOfTime;

        OxygenTank tank = _mission.self.GetComponent<OxygenTank>();
        // A tank that is already empty on activation gets the out-of-oxygen response at once
        // rather than waiting for onDetected.
        if((tank != null) && (tank.o2_remaining == 0)) {
            OnOutOfOxygen();
        }


        StationHullType stationType = _phase.stationType;
        OxygenRefillStation station = StationBuilder.GetRefillStationByType(stationType);
        _refillStation = station;
        if(station != null) {
            waypoint = Waypoint.Create(_refillStation.gameObject, waypointPrefab, false);
            waypoint.OnWaypointReached += OnTargetReached;
            waypoint.OnWaypointLeft += OnTargetLeft;

            _mission.checklist.goalText = goalText;
            if(useDebrisTimer) {
                // The timer lives on the mission's self object. Its text is cleared, and its
                // GameObject and child Canvas are switched on here; counting starts only in
                // OnStationReached.
                _debrisTimer = DebrisTimer.CreateComponentOnGameObject(_mission.self);
                _debrisTimer.text.text = "";
                _debrisTimer.gameObject.SetActive(true);
                _debrisTimer.gameObject.GetComponentInChildren<Canvas>().enabled = true;
            }

            CollisionTrigger trigger = station.GetComponentInChildren<CollisionTrigger>();
            // Deactivate removes these handlers again; the trigger stays for the next activation.
            trigger.onTriggerEnter += OnStationReached;
            trigger.onTriggerExit += OnStationLeft;
        }
        else {

            // With no station, neither the waypoint nor the trigger handlers are set up, and the
            // mission restart is requested.
            Logger.LogError(gameObject.name + ": Could not find refill station by type!");

            Phase8FixedMonitor.OnMissionRestart();

        }

        // The broadcast is sent on every activation, whether or not a station was found.
        Messenger.Broadcast("STOP PASSIVE GRIPPERS");

    }

    private void OnOutOfOxygen() {
        // Raising attention by 0.7 and queuing the two clips is shared with OnOutOfTime.
        _mission.self.GetComponentInChildren<ObjectiveGraphics>().attentionComponent.attention += 0.7f;

        _mission.scriptableEventQueue.AddEvent(trunkAudioClip, crewAudioClip);
    }

    private void OnOutOfTime() {
        _mission.self.GetComponentInChildren<ObjectiveGraphics>().attentionComponent.attention += 0.7f;

        _mission.scriptableEventQueue.AddEvent(trunkAudioClip, crewAudioClip);
        // Only running out of time sends OUT_OF_TIME to the state machine on the phase object.
        _phase.GetComponent<RepairISSTSM>().SendEvent(this, "OUT_OF_TIME");
    }

    protected override void Deactivate() {
        // Each step checks its object first, because Activate may have left the debris timer,
        // station, trigger handlers or waypoint unset.
        if((_debrisTimer != null) && (_debrisTimer.gameObject != null)) {
            _debrisTimer.gameObject.SetActive(false);
        }

        if((_refillStation != null) && (_refillStation.gameObject != null)) {
            CollisionTrigger trigger = _refillStation.GetComponentInChildren<CollisionTrigger>();
            trigger.onTriggerEnter -= OnStationReached;
            trigger.onTriggerExit -= OnStationLeft;
        }

        if((_phase != null) && (_phase.gameObject != null)) {

            _phase.onDetected -= OnOutOfOxygen;
            _phase.onExpire -= OnOutOfTime;
        }

        // This pairs with the STOP broadcast from OnStationReached, so grippers are restarted only
        // after the station was entered.
        if(alreadyInStation) {
            Messenger.Broadcast("START PASSIVE GRIPPERS");
            alreadyInStation = false;
        }

        // The refill is stopped under the same condition used in OnTargetReached and
        // OnStationLeft: canRefillOxygen, or a station named exactly "alpha hab".
        if((_refillStation != null) && (canRefillOxygen || _refillStation.name.Equals("alpha hab"))) {
            BuildingOxygenRefillStation buildingRefill = _refillStation.gameObject.GetComponentInChildren<BuildingOxygenRefillStation>();
            if(buildingRefill != null)
                buildingRefill.Stop();
            buildingRefill = null;
        }

        if(waypoint != null) {
            Destroy(waypoint.gameObject);
        }
    }

    protected virtual void OnTargetReached(Collider other) {
        Logger.Log("got to the target, press SPACEBAR to go to next objective");
        // Reaching the waypoint passes the game with true before the building refill is stopped.
        _mission.PassGame(true);

        //End oxygen refill in this station (Alive Debris)
        if((_refillStation != null) && (canRefillOxygen || _refillStation.name.Equals("alpha hab"))) {
            BuildingOxygenRefillStation buildingRefill = _refillStation.GetComponentInChildren<BuildingOxygenRefillStation>();
            if(buildingRefill != null)
                buildingRefill.Stop();
            buildingRefill = null;
        }
    }

    protected virtual void OnTargetLeft(Collider other) {
        //do nothing so astronaut and ship can leave without pasing the building
    }

    protected void OnStationReached(Collider other) {
        Logger.Log("called on OnTargetReached for phase 8");
        // Entries that happen while the mission is outside are ignored.
        if((_mission != null) && (_mission.outside == true))
            return;
        if(_refillStation != null) {

            // With canRefillOxygen, the tank refills toward the station's transform, the debris
            // timer begins if enabled, and an objective message is posted with the result of
            // destroying "repaired_target15".
            if(canRefillOxygen) {
                OxygenTank tank = _mission.self.GetComponentInChildren<OxygenTank>();
                if(tank != null) {
                    tank.StartRefill(_refillStation.transform);
                }

                // _debrisTimer exists here because Activate creates it whenever useDebrisTimer is
                // set and a station was found.
                if(useDebrisTimer)
                    _debrisTimer.Begin();

                MessageCenter.Post(new ObjectiveCompletedMessage(BuildingManager.DestroyWithKey("repaired_target15"), "repaired_target15", false));

            }

            // The name match is exact and case-sensitive; it is used only when canRefillOxygen is not set.
            else if(_refillStation.name.Equals("alpha hab")) {
                BuildingManager.DestroyWithKey("repaired_target14");
                Logger.Log("it should be destroying the dirty alpha hab");
                BuildingOxygenRefillStation buildingRefill = _refillStation.gameObject.GetComponentInChildren<BuildingOxygenRefillStation>();
                if(buildingRefill != null) {
                    buildingRefill.Begin();

                    OxygenTank tank = _mission.self.GetComponentInChildren<OxygenTank>();
                    if(tank != null) {
                        tank.StartRefill(_refillStation.transform);
                    }
                }

            }

            // The flag and the broadcast are set on any entry while a station exists, even when
            // neither refill branch applied.
            alreadyInStation = true;


            Messenger.Broadcast("STOP PASSIVE GRIPPERS");
        }


    }

    /// <summary>
    /// Leaving stops the building refill. alreadyInStation stays true until Deactivate clears it.
    /// </summary>
    protected void OnStationLeft() {
        Logger.Log("the astronaut left the refill station");
        if((_refillStation != null) && (canRefillOxygen || _refillStation.name.Equals("alpha hab"))) {
            BuildingOxygenRefillStation buildingRefill = _refillStation.gameObject.GetComponentInChildren<BuildingOxygenRefillStation>();
            if(buildingRefill != null)
                buildingRefill.Stop();
            buildingRefill = null;
        }
    }
}
