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

    public void RemoveLayer(int i)
    {
        layerIndex.Remove(i);

        // Walks backwards so RemoveAt does not skip the element after a removed one; every layer
        // with that number goes.
        for (int j = layers.Count - 1; j >= 0; --j)
        {
            if (layers[j].layerNumber == i)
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

        // mainScript runs once per entry in layers, each time starting from the previous call's
        // output; with no layers it is not called.
        foreach (CameraLayer layer in layers)
        {
            if (mainScript != null)
                mainScript.GetPositionAndLookVector(ref pos, ref fwd, ref up);
        }

        mainCamera.transform.position = pos;


        // Calculate the amount by which the position and rotation changes due to the additive cameras.
        Vector3 newPos = Vector3.zero;
        // Roll is in degrees, as Quaternion.AngleAxis expects.
        float roll = 0;

        foreach (AdditiveCameraScript addScript in additiveCameraScripts)
        {
            addScript.GetPositionOffset(ref newPos, fwd, up, ref roll);
        }

        if (newPos != Vector3.zero)
        {
            mainCamera.transform.position += newPos;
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
