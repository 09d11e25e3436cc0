using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Tethered stage. Same flow as Phase3, but the CameraSwitcher sits on the character root.
/// </summary>
public class Phase5 : InterfaceScreen
{

    public CharacterStateManager characterManager;
    public Transform earthPos;

    Oxygen oxygen;

    CameraSwitcher camSwitcher;

    public bool firstPersonView;


    TetherForceFeedback feedback;

    [SerializeField]
    private CameraSwitcher.ViewState forcedCamera = CameraSwitcher.ViewState.None;

    CameraControl startCameraView;

    protected override void Awake()
    {
        base.Awake();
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

        if (!camSwitcher) camSwitcher = characterManager.currentCharacter.transform.GetComponent<CameraSwitcher>();

        camSwitcher.ForceCameraView(forcedCamera);
        camSwitcher.ActivateCamera();

        firstPersonView = ((CameraControl)SettingsManager.Default.cameraView) == CameraControl.FirstPerson;

        // startCameraView keeps the camera view that was active when the stage started.
        startCameraView = (CameraControl)SettingsManager.Default.cameraView;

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
        StartCoroutine(Delay(character));
    }

    IEnumerator Delay(GameObject character)
    {
        // Waits until the end of the frame so the character is fully set up.
        yield return new WaitForEndOfFrame();

        camSwitcher = character.GetComponent<CameraSwitcher>();
        camSwitcher.ForceCameraView(forcedCamera);
        camSwitcher.ActivateCamera();



        oxygen = character.GetComponent<Oxygen>();
    }

    void OnOxygenDepleted()
    {
        EndCurrentScreen();
        GotoStartScreen();

        GameObject prefab = Resources.Load("Phase_Death_GUI") as GameObject;
        GameObject death_gui = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
        death_gui.GetComponent<Phase_3_5_DeathCutscene>().Play("Phase5", (FindObjectOfType(typeof(Phase_5_Config)) as Phase_5_Config).deathAnimation);
    }

    public void OnTargetReached()
    {
        EndCurrentScreen();
        GotoStartScreen();

        // Uses the same success cutscene prefab as Phase3.
        GameObject prefab = Resources.Load("Phase_3_5_GUI") as GameObject;
        GameObject phase3_5_cutscene = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
    }
}
