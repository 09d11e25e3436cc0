/*
 * Chooses between the first and third person camera scripts and models, using a forced view or
 * else the camera view setting, and can hand the main camera to another camera script. It
 * subscribes to VideoSettingsScreen.CameraViewChanged in Start and unsubscribes in OnDestroy. When
 * the setting changes while the switcher is active, the camera is deactivated and activated again
 * to apply it. Activation turns on only the chosen view's models, and the chosen script copies the
 * other script's values before that one is switched off.
 */
using System;
using System.Collections;
using UnityEngine;

public class CameraSwitcher : MonoBehaviour
{
    public CameraScript FirstPersonCameraScript;
    public CameraScript ThirdPersonCameraScript;
    public GameObject[] FirstPersonCameraModels;
    public GameObject[] ThirdPersonCameraModels;
    public GameObject firstPersonCameraObject;
    public AnimationClip headBobAnimation;

    public enum ViewState { None, FirstPerson, ThirdPerson };
    /// <summary>
    /// None means follow the setting. The value stays until ForceCameraView is called again and is
    /// read only at the next activation.
    /// </summary>
    ViewState forcedViewState = ViewState.None;

    /// <summary>
    /// The setting as last applied. CameraViewChanged compares against it, so an unchanged value
    /// does nothing.
    /// </summary>
    CameraControl _ctrl;

    /// <summary>
    /// True between ActivateCamera and DeactivateCamera. Only an active switcher reapplies a
    /// changed setting.
    /// </summary>
    private bool isActive = false;

    /// <summary>
    /// Raised by SetTarget with the new target, and by SwitchCamera when the camera is prepared and
    /// when the new camera has taken over (with its object).
    /// </summary>
    public Action<GameObject> OnTargetReplaced;
    public Action OnCameraPrepared;
    public Action<GameObject> OnCameraReplaced;

    GameObject target;

    public void SetTarget(GameObject target)
    {
        this.target = target;
        if (OnTargetReplaced != null) OnTargetReplaced(target);
    }

    /// <summary>
    /// Hands the main camera from the first/third person scripts to the camera script on
    /// cameraObject; OnCameraReplaced follows duration seconds later.
    /// </summary>
    public void SwitchCamera(Phase9 phase, GameObject cameraObject, float duration)
    {
        // Runs as a coroutine on this component, so deactivating or destroying its GameObject
        // stops it before OnCameraReplaced fires.
        StartCoroutine(SwitchCameraRoutine(cameraObject, duration));
    }

    IEnumerator SwitchCameraRoutine(GameObject cameraObject, float duration)
    {
        // Both views go off and OnCameraPrepared fires before the new script becomes current.
        // OnCameraReplaced then waits duration seconds of scaled time.
        DeactivateCamera();
        if (OnCameraPrepared != null) OnCameraPrepared();
        CameraScript script = cameraObject.GetComponent<CameraScript>();
        // cameraObject must carry a CameraScript, which its own camControl takes as the current
        // script.
        script.camControl.CurrentCameraScript = script;
        yield return new WaitForSeconds(duration);
        if (OnCameraReplaced != null) OnCameraReplaced(cameraObject);
    }

    void Start()
    {
        VideoSettingsScreen.CameraViewChanged += CameraViewChanged;
        // The stored integer setting is cast to CameraControl.
        _ctrl = (CameraControl)SettingsManager.Default.cameraView;
    }

    private void CameraViewChanged(bool firstPerson) //called after the settings screen changes the camera control type
    {
        CameraControl newControlType = (CameraControl)SettingsManager.Default.cameraView;
        if (_ctrl != newControlType)
        {
            _ctrl = newControlType;
            if (isActive)
            {
                DeactivateCamera();
                ActivateCamera();
            }
        }
    }

    public void ActivateCamera(float duration = 0)
    {
        isActive = true;
        // A forced view (other than None) wins over the camera view setting.
        ActivateCameraView(forcedViewState != ViewState.None ? forcedViewState : _ctrl == CameraControl.FirstPerson ? ViewState.FirstPerson : ViewState.ThirdPerson);
    }

    public void DeactivateCamera()
    {
        isActive = false;
        FirstPersonCameraScript.SetRenderState(CameraScript.RenderState.ALL_OFF);
        ThirdPersonCameraScript.SetRenderState(CameraScript.RenderState.ALL_OFF);

        ActivateFirstPersonGameObjects(false);
        ActivateThirdPersonGameObjects(false);
    }

    private void ActivateCameraView(ViewState state)
    {
        // Models are switched before the scripts. ActivateCamera never passes None, which would
        // only switch all models off.
        ActivateGameObjects(state);
        switch (state)
        {
            case ViewState.FirstPerson:
                ActivateFirstPerson();
                break;
            case ViewState.ThirdPerson:
                ActivateThirdPerson();
                break;
        }
    }

    private void ActivateFirstPerson(float duration = 0)
    {
        // The first person script takes the third person script's values before that one is
        // switched off. No render state is set on the first person script here.
        FirstPersonCameraScript.CopyOldCameraValues(ThirdPersonCameraScript);
        ThirdPersonCameraScript.SetRenderState(CameraScript.RenderState.ALL_OFF);
    }

    private void ActivateThirdPerson(float duration = 0)
    {
        ThirdPersonCameraScript.CopyOldCameraValues(FirstPersonCameraScript);
        FirstPersonCameraScript.SetRenderState(CameraScript.RenderState.ALL_OFF);
    }

    private void ActivateGameObjects(ViewState state)
    {
        ActivateFirstPersonGameObjects(state == ViewState.FirstPerson);
        ActivateThirdPersonGameObjects(state == ViewState.ThirdPerson);
    }

    private void ActivateFirstPersonGameObjects(bool enable)
    {
        if (FirstPersonCameraModels != null)
        {
            foreach (GameObject model in FirstPersonCameraModels)
            {
                model.SetActive(enable);
            }
        }
        // Sets speed 0.6 on this object's headbob state, when there is one, both when enabling and
        // when disabling.
        AnimationState anim = animation["headbob"];
        if (anim != null) { anim.speed = 0.6f; };
    }

    private void ActivateThirdPersonGameObjects(bool enable)
    {
        if (ThirdPersonCameraModels != null)
        {
            foreach (GameObject model in ThirdPersonCameraModels)
            {
                model.SetActive(enable);
            }
        }
    }

    public void ForceCameraView(ViewState forceState)
    {
        // Takes effect at the next ActivateCamera.
        forcedViewState = forceState;
    }

    private void OnDestroy()
    {
        // The event is static, so it is unsubscribed here to stop a destroyed switcher from being
        // called.
        VideoSettingsScreen.CameraViewChanged -= CameraViewChanged;
    }
}
