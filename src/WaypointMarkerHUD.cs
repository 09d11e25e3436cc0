/*
 * Keeps the list of subscribed waypoint graphics and, on every GUI pass while enabled, draws in
 * list order those whose objects are active. It turns itself off when nothing is subscribed or
 * when no active screen is in its list, and back on otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaypointMarkerHUD : SpaghettiStateManager
{
    [SerializeField]

    private List<InterfaceScreen> screens;
    /// <summary>
    /// graphics and graphicObs stay parallel: entry i of each is the same graphic and its object.
    /// </summary>
    private List<IWaypointGraphic> graphics = new List<IWaypointGraphic>();
    private List<GameObject> graphicObs = new List<GameObject>();

    private bool run;

    private Timer timeOut = new Timer(0.1f);

    private static WaypointMarkerHUD _instance;

    /// <summary>The scene's HUD.</summary>
    public static WaypointMarkerHUD instance
    {
        get
        {
            // Found once and cached. Returns null when no HUD is in the scene.
            if (_instance == null) _instance = FindObjectOfType(typeof(WaypointMarkerHUD)) as WaypointMarkerHUD;
            return _instance;
        }
    }

    public void Subscribe(IWaypointGraphic graphic)
    {
        // Only MonoBehaviour graphics are accepted, since their GameObject is needed.
        if (graphic as MonoBehaviour == null || (graphic as MonoBehaviour).gameObject == null)
            return;

        graphics.Add(graphic);
        graphicObs.Add((graphic as MonoBehaviour).gameObject);
    }

    public void Unsubscribe(IWaypointGraphic graphic)
    {
        graphics.Remove(graphic);
        graphicObs.Remove((graphic as MonoBehaviour).gameObject);
    }

    public override void UpdateState(List<InterfaceScreen> activeScreens)
    {
        // An empty list disables the HUD whatever screens are active.
        if (graphicObs.Count == 0)
        {
            Disable();
            return;
        }

        run = false;
        foreach (var screen in activeScreens)
        {
            if (screens.Contains(screen))
            {
                run = true;
                break;
            }
        }
        
        // Enable runs only when the HUD is off, so the timer is not restarted on every update.
        if (!run) Disable();
        else if (run && !enabled) Enable();
    }

    void Start()
    {
        // timeOut is made with the HUD too, since Enable can come before Start (a HUD disabled at load starts late).
        timeOut = new Timer(0.1f);
    }

    public void Enable()
    {
        enabled = true;
        timeOut.Start();
    }

    public void Disable()
    {
        enabled = false;
    }

    void OnGUI()
    {
        if (enabled)
        {
            for (int i = 0; i < graphics.Count; i++)
            {
                if(graphicObs[i].activeSelf)
                    graphics[i].Draw();
            }
        }
    }
}
