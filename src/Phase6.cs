/*
 * Interface screen holding airlock renderers and camera references, with activate and deactivate
 * overrides.
 */
using UnityEngine;

public class Phase6 : InterfaceScreen {

    public Renderer[] airlockRenders;
    protected CameraControl _camControl;
    public CameraScript cameraScript;

    protected override void Activate(){}
    protected override void Deactivate(){}
}
