/*
 * Relays DoFade, ThrustTurn and ThrustMove calls to the assigned Phase3_Outro_WIN receiver, which
 * must be set before any of them arrives.
 */
using UnityEngine;

public class Phase3WINCutsceneAnimationEventsDistributor : MonoBehaviour
{
    public Phase3_Outro_WIN receiver;

    public void DoFade()
    {
        receiver.DoFade();
    }

    public void ThrustTurn()
    {
        receiver.ThrustTurn();
    }

    public void ThrustMove()
    {
        receiver.ThrustMove();
    }
}
