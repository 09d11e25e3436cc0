using UnityEngine;

public class Phase3WINCutsceneAnimationEventsDistributor : MonoBehaviour
{
    public Phase3_Outro_WIN receiver;

    public void DoFade()
    {
    }

    public void ThrustTurn()
    {
    }

    public void ThrustMove()
    {
    }
}
