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

    bool sizesSet;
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

    /// <summary>
    /// The marker centred where the camera sees the target, smaller with distance (from maxSize at
    /// minDist to minSize at maxDist), the distance in metres under it and the subscript below.
    /// </summary>
    private void DrawOnScreen()
    {
        UpdateDistance();
        Rect r = WindowPositions.PositionInfo(transform.position, new Vector2(size, size)).rect;
        GUI.Label(r, "", marker.guiStyle);
        GUI.Label(new Rect(r.x - size, r.yMax, size * 3, size / 2), distanceString, subscriptText.guiStyle);
        if (!string.IsNullOrEmpty(subscriptKey))
            GUI.Label(new Rect(r.x - size, r.yMax + size / 2, size * 3, size / 2), Localization.Get(subscriptKey), subscriptText.guiStyle);
    }

    /// <summary>
    /// A triangle on the screen's edge on the target's side, with the distance in it.
    /// </summary>
    private void DrawOffScreen()
    {
        UpdateDistance();
        Rect r = WindowPositions.WaypointPositionInfo(transform.position, new Vector2(minSize, minSize), 0).rect;
        GUI.Label(r, "", triangle.guiStyle);
        GUI.Label(r, distanceString, triangleText.guiStyle);
    }

    void UpdateDistance()
    {
        if (!sizesSet)
        {
            // Sizes in inches of the screen: a quarter to half an inch, from 10 m to 500 m.
            minSize = 0.25f * dpi;
            maxSize = 0.5f * dpi;
            minDist = 10f;
            maxDist = 500f;
            sizesSet = true;
        }
        distance = Vector3.Distance(Camera.main.transform.position, transform.position);
        distanceString = Mathf.RoundToInt(distance) + "m";
        size = Mathf.Lerp(maxSize, minSize, Mathf.InverseLerp(minDist, maxDist, distance));
    }
}
