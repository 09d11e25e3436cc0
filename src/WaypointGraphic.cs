using UnityEngine;

/// <summary>
/// Base class for anything WaypointMarkerHUD draws; subclasses supply DrawGraphic.
/// </summary>
public abstract class WaypointGraphic : MonoBehaviour, IWaypointGraphic 
{
    private Camera _cam;
    private Transform _camTrans;
    private Waypoint _waypoint;
    protected float alpha;

    /// <summary>
    /// WaypointMarkerHUD draws only graphics whose GameObject is active.
    /// </summary>
    public void Show() { gameObject.SetActive(true); }
    public void Hide() { gameObject.SetActive(false); }

    protected abstract void DrawGraphic();

    public void Draw()
    {
        DrawGraphic();
    }
}
