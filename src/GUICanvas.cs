using UnityEngine;
using System.Collections.Generic;

/// <summary> Framework class for handling UI on multiple layers. Manages all visible gui rectangles as its children. </summary>
public class GUICanvas : GUIContext {
    int currentWidth;
    int currentHeight;

    Rect _currentRect;
    /// <summary>
    /// The base rect held by GUIContext; a write goes through SetBasis.
    /// </summary>
    public override Rect basisRect {
        get {
            return basis;
        }
        set {
            SetBasis(value);
        }
    }

    public override Rect currentRect {
        get {
            return _currentRect;
        }
    }

    [SerializeField]
    [HideInInspector]
    List<GUIRectangle> _objects;
    List<GUIRectangle> _del;

    List<int> _usedIdentifiers;

    void Awake() {
        // Awake replaces the list, dropping whatever was serialized into _objects.
        _objects = new List<GUIRectangle>();
        _del = new List<GUIRectangle>();

        _usedIdentifiers = new List<int>();
    }

    public void Create(GUIRectangle o) {
        // Init runs before Add, so the rect has its context before it is registered.
        o.Init(this);
        Add(o);
    }

    public void Add(GUIRectangle o) {
        _objects.Add(o);
    }

    public void Remove(GUIRectangle r) {
        _objects.Remove(r);
    }

    void Update() {

    }
}
