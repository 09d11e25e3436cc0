/*
 * Sends Enable or Disable to its own object whenever the active screens change: Enable when any
 * active screen is in its screens list. On the first enable after a disable, it applies the
 * current screens at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class TargetMarker : SpaghettiStateManager
{
    private bool activated;
    private bool subscribed;

    public List<InterfaceScreen> screens;

    public override void UpdateState(List<InterfaceScreen> activeScreens)
    {
        activated = false;
        foreach (var activeScreen in activeScreens)
        {
            if (screens.Contains(activeScreen))
            {
                activated = true;
                break;
            }
        }
        // SendMessage calls every method of that name on the components of this object.
        if (activated) SendMessage("Enable");
        else SendMessage("Disable");
    }

    private void OnEnable()
    {
        if (!subscribed)
        {
            UpdateState(InterfaceScreen.activeScreens);
            subscribed = true;
        }
    }

    private void OnDisable()
    {
        subscribed = false;
    }
}
