/*
 * Forwards DoFade calls, such as animation events, to the assigned Cutscene7 receiver, which must
 * be set before the call.
 */
using UnityEngine;

public class OutroCutsceneAnimationEventsDistributor : MonoBehaviour
{
    public Cutscene7 receiver;

    public void DoFade()
    {
        receiver.DoFade();
    }
}
