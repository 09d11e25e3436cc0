using UnityEngine;

/// <summary>
/// Waypoint graphic that can also be drawn at the screen edge when the target is out of view.
/// </summary>
public class WG_OldStyleWaypoint : WaypointGraphic
{

    public GUIStyleAsset marker;
    public GUIStyleAsset triangle;
    public GUIStyleAsset triangleText;
    public GUIStyleAsset subscriptText;

    float minSize;
    float maxSize;
    float maxDist;
    float minDist;

    bool run;
    float dpi;

    public bool showOffScreen = true;
    public string subscriptKey;

    string distanceString;
    float distance;
    float size;

    private void Awake()
    {
        // Screen.dpi reports 0 when the platform does not know it; 52 is used in that case.
        dpi = Screen.dpi == 0 ? 52 : Screen.dpi;
    }

    protected override void DrawGraphic()
    {
        Vector3 viewPosition = Camera.main.WorldToViewportPoint(transform.position);

        // Same on-screen test as Multiplayer_ChatIcon; off-screen drawing happens only when
        // showOffScreen is set.
        if (viewPosition.x > 0 && viewPosition.x < 1 && viewPosition.y > 0 && viewPosition.y < 1 && viewPosition.z > 0)
        {
            DrawOnScreen();
        }
        else if (showOffScreen)
        {
            DrawOffScreen();
        }
    }

    private void DrawOnScreen()
    {
    }

    private void DrawOffScreen()
    {
    }
}
