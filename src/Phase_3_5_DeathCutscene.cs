using UnityEngine;

/// <summary>
/// On the death GUI prefab (Phase_Death_GUI) that Phase3 and Phase5 instantiate when the oxygen runs
/// out: it plays the phase's death cutscene (Phase_3_5_Cutscene) on the player.
/// </summary>
public class Phase_3_5_DeathCutscene : MonoBehaviour
{
    public string phase;
    public string deathAnimation;

    void Start()
    {
        new Phase_3_5_Cutscene(GameManager.Instance.playerObject, InputManager.Instance.cameraControl, phase, deathAnimation);
    }
}
