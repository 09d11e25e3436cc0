/*
 * Forwards DoFade calls to the assigned CutsceneMissionOutro receiver, which must be set.
 */
using UnityEngine;

public class RepairOutroCutsceneAnimationEventsDistributor : MonoBehaviour
{
    public CutsceneMissionOutro receiver;

    public void DoFade()
    {
        receiver.DoFade();
    }
}
