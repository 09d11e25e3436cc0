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

    public void Show() { }
    public void Hide() { }

    protected abstract void DrawGraphic();

    public void Draw()
    {
        DrawGraphic();
    }
}
