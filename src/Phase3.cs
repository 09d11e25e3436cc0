using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Single-astronaut stage: spawns the character facing Earth, sets up the camera, and ends on
/// oxygen depletion or reaching the target.
/// </summary>
public class Phase3 : InterfaceScreen
{
    [SerializeField]
    private CameraSwitcher.ViewState forcedCamera = CameraSwitcher.ViewState.None;

    public CharacterStateManager characterManager;
    public Transform earthPos;

    Oxygen oxygen;

    CameraSwitcher camSwitcher;

    public bool firstPersonView;

    SettingsManager settingsManager;


    protected override void Awake()
    {
        base.Awake();

        settingsManager = SettingsManager.Default;



        characterManager.onCharacterSpawned += OnCharacterPresent;
    }

    protected override void Activate()
    {

        if (Application.isEditor)
        {
            // In the editor a missing character is spawned here, so the lines below find it. Where its
            // arrival restarts the mission, the restart has closed this stage, and nothing is set up.
            if (characterManager.currentCharacter == null)
                characterManager.SpawnCharacter();
            if (!activeScreens.Contains(this))
                return;
        }

        characterManager.currentCharacter.SetActive(true);
        characterManager.currentCharacter.transform.position = characterManager.spawnPosition.position;
        characterManager.currentCharacter.transform.LookAt(earthPos.transform);

        // The switcher lives on the "Astronaut_P3" child and is looked up only once.
        if (!camSwitcher) camSwitcher = characterManager.currentCharacter.transform.Find("Astronaut_P3").GetComponent<CameraSwitcher>();

        camSwitcher.ForceCameraView(forcedCamera);
        camSwitcher.ActivateCamera();

        firstPersonView = ((CameraControl)SettingsManager.Default.cameraView) == CameraControl.FirstPerson; // okay this is how the other screens do camera views, but this feels redundant

        // The brake button is switched off for this stage.
        characterManager.currentCharacter.transform.Find("Astronaut_P3").GetComponent<AstronautInputController>().tomsBrakeButton = false;

        // The oxygen handlers are added while this stage is the active screen and removed in Deactivate.
        oxygen = characterManager.currentCharacter.GetComponent<Oxygen>();
        oxygen.lowOxygen.onStart += Notifiers.OxygenLow;
        oxygen.dangerOxygen.onStart += Notifiers.OxygenDanger;
        oxygen.onOxygenDepleted += OnOxygenDepleted;
    }

    protected override void Deactivate()
    {
        // A stage closed before it was set up has nothing to undo.
        if (oxygen == null)
            return;
        oxygen.lowOxygen.onStart -= Notifiers.OxygenLow;
        oxygen.dangerOxygen.onStart -= Notifiers.OxygenDanger;
        oxygen.onOxygenDepleted -= OnOxygenDepleted;
        camSwitcher.DeactivateCamera();
        characterManager.currentCharacter.SetActive(false);
    }

    void OnCharacterPresent(GameObject character)
    {
        // Waits for the end of the frame so the spawned character's children exist before they are
        // looked up.
        StartCoroutine(Delay(character));
    }

    IEnumerator Delay(GameObject character)
    {
        yield return new WaitForEndOfFrame();
        camSwitcher = character.transform.Find("Astronaut_P3").GetComponent<CameraSwitcher>();

        camSwitcher.ForceCameraView(forcedCamera);
        camSwitcher.ActivateCamera();

        oxygen = character.GetComponent<Oxygen>();
    }

    void OnOxygenDepleted()
    {
        // The screen ends before the death GUI is created.
        EndCurrentScreen();
        GotoStartScreen();

        GameObject prefab = Resources.Load("Phase_Death_GUI") as GameObject;
        GameObject death_gui = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
        death_gui.GetComponent<Phase_3_5_DeathCutscene>().Play("Phase3", (FindObjectOfType(typeof(Phase_3_Config)) as Phase_3_Config).deathAnimation);
    }

    public void OnTargetReached()
    {
        EndCurrentScreen();
        GotoStartScreen();

        // Success is shown by the shared 3/5 cutscene prefab.
        GameObject prefab = Resources.Load("Phase_3_5_GUI") as GameObject;
        GameObject phase3_5_cutscene = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
     }
}
