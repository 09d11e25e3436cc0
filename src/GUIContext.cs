using UnityEngine;
using System;

/// <summary> Core class for extension with GUIRectangles. </summary>
public abstract class GUIContext : MonoBehaviour {
    /// <summary>
    /// Starts with a no-op handler, so the event is never null unless every handler is removed.
    /// </summary>
    public event Action<Rect> onContextChanged = a => { };

    /// <summary> The base position of a gui rectangle, without aspects applied. </summary>
    [HideInInspector]
    [SerializeField]
    Rect _basis;

    /// <summary>
    /// The current position of a rectangle on-screen at this frame (and the actual rect of the gui-element)
    /// </summary>
    public Rect basis { get { return _basis; } protected set { _basis = value; } }

    public void SetBasis(Rect r) {
        _basis = r;
        // Listeners receive currentRect, not the new basis.
        OnContextChanged(currentRect);
    }

    [SerializeField]
    [HideInInspector]
    public string textureGUID;

    public abstract Rect basisRect { get; set; }

    public abstract Rect currentRect { get; }

    /// <summary> Allow custom overrides for extended GUIContexts </summary>
    protected void OnContextChanged(Rect r) {
        if(onContextChanged != null) onContextChanged(r);
    }
}
