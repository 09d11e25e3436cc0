using UnityEngine;
using System.Collections.Generic;

/// <summary> Framework class for handling UI on multiple layers. Manages all visible gui rectangles as its children. </summary>
public class GUICanvas : GUIContext {
    int currentWidth;
    int currentHeight;

    Rect _currentRect;
    /// <summary>
    /// Returns the base rect held by GUIContext and ignores writes. Use SetBasis to change it.
    /// </summary>
    public override Rect basisRect {
        get {
            return basis;
        }
        set {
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
    }

    public void Remove(GUIRectangle r) {
    }

    void Update() {

    }
}
