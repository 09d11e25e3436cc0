using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Composes the camera pose each frame: the main script sets position and look vectors, then
/// additive scripts contribute a summed offset and roll.
/// </summary>
public class CameraControl : MonoBehaviour
{
    public List<CameraLayer> layers;
    private Dictionary<int, CameraLayer> layerIndex = new Dictionary<int, CameraLayer>();
    private List<AdditiveCameraScript> additiveCameraScripts = new List<AdditiveCameraScript>();

    public Camera mainCamera;
    Camera[] allCameras;

    // Main script that dictates the position of the camera
    public CameraScript mainScript;

    public bool updateAutomatically;

    public AdditiveCameraScript defaultAdditiveScript;

    public enum CameraMode
    {
        GameCam,
        HelmetCam,
        CutsceneCam
    }

    /// <summary>
    /// CutsceneCam while a cut added by AddCamera is shown; after any other switch HelmetCam when
    /// the script is a CameraParentedPosition (the helmet view), else GameCam.
    /// </summary>
    public CameraMode currentCameraMode;

    // Cuts added by the cutscenes, by name, and the script that was current before the first one.
    private Dictionary<string, CamCut> cuts = new Dictionary<string, CamCut>();
    private CameraScript gameScript;

    /// <summary>
    /// The camera view setting (SettingsManager.cameraView, as CameraSwitcher, Phase3 and Phase5 cast
    /// it): 0 is the third person view, any other value the first person view.
    /// </summary>
    public static readonly CameraControl FirstPerson = new CameraControl(), ThirdPerson = new CameraControl();

    public static explicit operator CameraControl(int cameraView)
    {
        return cameraView != 0 ? FirstPerson : ThirdPerson;
    }

    /// <summary>
    /// Makes sure there is a layer to blend in, indexes the layers, adds the default additive
    /// script and starts the main script. Run again before a script is switched in from outside.
    /// </summary>
    public void Start()
    {
        if (layers == null)
            layers = new List<CameraLayer>();
        if (layers.Count == 0)
            layers.Add(new CameraLayer(this, 0));
        foreach (CameraLayer layer in layers)
            layerIndex[layer.layerNumber] = layer;
        if (defaultAdditiveScript != null)
            AddAdditiveCamera(defaultAdditiveScript);
        if (mainScript != null && !mainScript.running)
            SwitchTo(mainScript, 0);
    }

    /// <summary>
    /// The main script; setting it switches at once (null leaves the camera where it is).
    /// </summary>
    public CameraScript CurrentCameraScript
    {
        get { return mainScript; }
        set { SwitchTo(value, 0); }
    }

    public void AddCamera(CamCut cut)
    {
        cuts[cut.name] = cut;
    }

    public void SwitchToCamera(string name)
    {
        SwitchToCamera(name, 0);
    }

    /// <summary>
    /// Switches to the cut of that name; an unknown name is logged and nothing changes.
    /// </summary>
    public void SwitchToCamera(string name, float duration)
    {
        CamCut cut;
        if (!cuts.TryGetValue(name, out cut))
        {
            Debug.LogWarning("CameraControl: no camera " + name);
            return;
        }
        SwitchToCamera(cut, duration);
    }

    public void SwitchToCamera(CamCut cut, float duration)
    {
        if (currentCameraMode != CameraMode.CutsceneCam)
            gameScript = mainScript;
        SwitchTo(cut.cam, duration);
        currentCameraMode = CameraMode.CutsceneCam;
    }

    /// <summary>
    /// Loads the camera of that name: an added cut, else the camera script on the object so named.
    /// </summary>
    public void load(string name)
    {
        if (cuts.ContainsKey(name))
        {
            SwitchToCamera(name, 0);
            return;
        }
        GameObject go = GameObject.Find(name);
        if (go != null)
            CurrentCameraScript = go.GetComponent<CameraScript>();
    }

    /// <summary>
    /// Stops the named script if it is the current one, so it no longer drives the camera.
    /// </summary>
    public void SkipCameraScript(string name)
    {
        if (mainScript != null && mainScript.name == name)
            CurrentCameraScript = null;
    }

    /// <summary>
    /// Ends the cutscene cameras: the cuts are dropped and the script from before them is back.
    /// </summary>
    public void Reset()
    {
        cuts.Clear();
        if (currentCameraMode == CameraMode.CutsceneCam)
            CurrentCameraScript = gameScript;
    }

    /// <summary>
    /// Called by a script that has finished its move: the current script stops moving.
    /// </summary>
    public void StopMoving()
    {
        if (mainScript != null)
            mainScript.StopMoving();
    }

    /// <summary>
    /// The new script takes over from the old one, blended over duration in the first layer.
    /// </summary>
    private void SwitchTo(CameraScript script, float duration)
    {
        if (mainScript != null && mainScript != script)
            mainScript.StopMoving();
        mainScript = script;
        currentCameraMode = script is CameraParentedPosition ? CameraMode.HelmetCam : CameraMode.GameCam;
        if (script == null)
            return;
        script.camControl = this;
        script.StartMoving();
        if (layers != null && layers.Count > 0)
            StartCoroutine(layers[0].ChangeTransition(script, duration, true, EasingType.Linear));
    }

    protected void Awake()
    {
        // Initialize all the layers.
        foreach(CameraLayer layer in layers)
        {
            // A later layer with the same number replaces an earlier one in the index, while both
            // stay in the list.
            layerIndex[layer.layerNumber] = layer;
        }
        
        // true also collects cameras on inactive children.
        allCameras = gameObject.GetComponentsInChildren<Camera>(true);
    }

    /// <summary>
    /// LateUpdate runs after every Update, so the camera follows targets already moved this frame.
    /// </summary>
    protected void LateUpdate()
    {
        if (updateAutomatically)
        {
            UpdateCamera();
        }
    }

    public void AddAdditiveCamera(AdditiveCameraScript c)
    {
        // Keeps a script from being applied twice per frame.
        if (!additiveCameraScripts.Contains(c))
        {
            additiveCameraScripts.Add(c);
        }
    }

    public void RemoveAdditiveCamera(AdditiveCameraScript c)
    {
        additiveCameraScripts.Remove(c);
    }

    public void RemoveLayer(int layerNumber)
    {
        layerIndex.Remove(layerNumber);

        // Walks backwards so RemoveAt does not skip the element after a removed one; every layer
        // with that number goes.
        for (int j = layers.Count - 1; j >= 0; --j)
        {
            if (layers[j].layerNumber == layerNumber)
            {
                layers.RemoveAt(j);
            }
        }
    }

    public void UpdateCamera()
    {
        // Pass foward and up vectors.
        Vector3 pos = mainCamera.transform.position;
        Vector3 fwd = mainCamera.transform.forward;
        Vector3 up = mainCamera.transform.up;
        float fov = mainCamera.fieldOfView;

        // Each layer blends its own script in, starting from the previous layer's output; with no
        // main script the camera stays where it is.
        foreach (CameraLayer layer in layers)
        {
            if (mainScript != null)
                layer.GetPositionAndLookVector(ref pos, ref fwd, ref up, ref fov);
        }

        mainCamera.transform.position = pos;
        mainCamera.fieldOfView = fov;


        // Calculate the amount by which the position and rotation changes due to the additive cameras.
        Vector3 offset = Vector3.zero;
        // Roll is in degrees, as Quaternion.AngleAxis expects.
        float roll = 0;

        foreach (AdditiveCameraScript addScript in additiveCameraScripts)
        {
            addScript.GetPositionOffset(ref offset, fwd, up, ref roll);
        }

        if (offset != Vector3.zero)
        {
            mainCamera.transform.position += offset;
        }

        if (roll != 0)
        {
            // Rotating fwd about itself leaves it unchanged; only up actually turns by the roll.
            fwd = Quaternion.AngleAxis(roll, fwd) * fwd;
            up = Quaternion.AngleAxis(roll, fwd) * up;
        }

        // LookRotation treats up as a hint, so it need not be exactly perpendicular to fwd.
        mainCamera.transform.rotation = Quaternion.LookRotation(fwd, up);
    }
}
