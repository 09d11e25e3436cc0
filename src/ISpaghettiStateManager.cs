using System.Collections.Generic;

public interface ISpaghettiStateManager
{
    /// <summary>
    /// Receives the full list of active screens on every call, not only changes.
    /// </summary>
    void UpdateState(List<InterfaceScreen> activeScreens);    

    /// <summary>
    /// Receives the events that move the mission's state machine (RepairISSTSM).
    /// </summary>
    void FireStateEvent(string eventName);
}
