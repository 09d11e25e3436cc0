/*
 * A trigger sphere that raises events when colliders tagged ColliderTag enter or leave it, and
 * owns the WaypointGraphic components found under it at Awake. Activate and Deactivate add those
 * graphics to or remove them from the WaypointMarkerHUD. Show and Hide switch the graphics'
 * objects on and off. Awake ensures a trigger SphereCollider and, when no Rigidbody exists, adds a
 * kinematic one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Waypoint : MonoBehaviour
{
    /// <summary>
    /// Both events start with an empty delegate, so raising them needs no null check.
    /// </summary>
    public event Action<Collider> OnWaypointReached = delegate { };
    public event Action<Collider> OnWaypointLeft = delegate { };

    public string ColliderTag = "Player";

    private Transform _trans;

    public float colliderSize = 0.3f;

    /// <summary>
    /// Also resizes the live collider, which exists only after Awake has run.
    /// </summary>
    public float ColliderSize
    {
        set
        {
            colliderSize = value;
            _sphereCollider.radius = colliderSize;
        }
    }

    private SphereCollider _sphereCollider;

    private List<WaypointGraphic> _graphics;

    private void Awake()
    {
        _trans = transform;
        _sphereCollider = GetComponent<SphereCollider>() ?? gameObject.AddComponent<SphereCollider>();
        _sphereCollider.radius = colliderSize;
        _sphereCollider.isTrigger = true;

        if (GetComponent<Rigidbody>() == null)
        {
            Rigidbody body = gameObject.AddComponent<Rigidbody>();
            // Kinematic with gravity off, so physics does not move the trigger body.
            body.isKinematic = true;
            body.useGravity = false;
            body.detectCollisions = true;
            body.interpolation = RigidbodyInterpolation.Interpolate;
        }

        // true includes inactive children, so hidden graphics are listed and can be shown later.
        _graphics = new List<WaypointGraphic>(GetComponentsInChildren<WaypointGraphic>(true));
    }

    private void OnDisable()
    {
        // Graphics are taken off the HUD on disable when a HUD exists. Enabling again does not
        // re-add them.
        if (WaypointMarkerHUD.instance != null) Deactivate();
    }

    protected void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(ColliderTag))
        {
            OnWaypointReached(other);
        }
    }

    protected void OnTriggerExit(Collider other)
    {
        if (other.CompareTag(ColliderTag))
        {
            OnWaypointLeft(other);
        }
    }

    public void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(_trans.position, colliderSize);
    }

    public void Activate()
    {
        foreach (var graphic in _graphics)
        {
            // Subscribe does not check for duplicates, so calling Activate twice lists each
            // graphic twice.
            WaypointMarkerHUD.instance.Subscribe(graphic);
        }
    }

    public void Deactivate()
    {
        foreach (var graphic in _graphics)
        {
            WaypointMarkerHUD.instance.Unsubscribe(graphic);
        }
    }

    public void Show()
    {
        foreach (var graphic in _graphics)
        {
            graphic.Show();
        }
    }

    public void Hide()
    {
        foreach (var graphic in _graphics)
        {
            graphic.Hide();
        }
    }

    /// <summary>
    /// Resources path of the plain waypoint prefab.
    /// </summary>
    public const string PREFAB = "Waypoint";

    /// <summary>
    /// A waypoint made from prefab at the target, moving with it when attach is set, and shown on
    /// the HUD.
    /// </summary>
    public static Waypoint Create(GameObject target, GameObject prefab, bool attach = true)
    {
        // Spawned at the target's position and rotation. Parenting afterward keeps that world
        // pose.
        GameObject go = (GameObject)Instantiate(prefab, target.transform.position, target.transform.rotation);
        Waypoint waypoint = go.GetComponent<Waypoint>() ?? go.AddComponent<Waypoint>();
        if (attach)
            go.transform.parent = target.transform;
        // Graphics go on the HUD only when one is found in the scene.
        if (WaypointMarkerHUD.instance != null)
            waypoint.Activate();
        return waypoint;
    }

    /// <summary>
    /// Puts the waypoint on target; it moves with it.
    /// </summary>
    public void Set(Transform target)
    {
        transform.parent = target;
        // Zeroing the local position puts the waypoint at the target's origin, while its world
        // rotation stays as it was.
        transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Takes the waypoint off the HUD and destroys it.
    /// </summary>
    public void Destroy()
    {
        // Destroying the object first disables it, which runs OnDisable and takes the graphics off
        // the HUD when one exists.
        Destroy(gameObject);
    }
}
