using UnityEngine;

/// <summary> Modular GUIRectangle Class with children objects in a rectangle and OnGUI-applied transforms </summary>
public class GUIRectangle : GUIContext {
    /// <summary> This units rect alignment and scaling settings. </summary>
    [HideInInspector]
    [SerializeField]
    public AspectDefinition aspect;

    /// <summary> The context of this rectangle, be it the screen or another gui-rectangle. </summary>
    [HideInInspector]
    [SerializeField]
    public GUIContext context;

    /// <summary>
    /// The position of the rectangle relative to the screen.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    Rect _rect;
    /// <summary> Current, applied rectangle in the GUI frame. </summary>
    Rect calculatedRect;

    [HideInInspector]
    public int depth;

    /// <summary>
    /// Used in the editor to allow for manipulation of gui-rectangles
    /// </summary>
    [HideInInspector]
    public int identifier;

    /// <summary>
    /// determines whether to draw associated gui-components
    /// </summary>
    [HideInInspector]
    public bool visibility;

    /// <summary>
    /// Allows for collapsing the GUIRectangle in the editor.
    /// </summary>
    [HideInInspector]
    public bool foldout;

    /// <summary>
    /// The serialized _rect.
    /// </summary>
    public override Rect basisRect {
        get {
            return _rect;
        }
        set {
            _rect = value;
        }
    }

    public override Rect currentRect {
        get {
            return calculatedRect;
        }
    }

    /// <summary>
    /// The context argument is not stored by this method. Children are updated with the current
    /// calculatedRect.
    /// </summary>
    public void Init(GUIContext context) {
        UpdateKids(calculatedRect);
    }

    public void Reparent(GUIContext context) {
    }

    void Awake() {
    }

    void OnDestroy() {
    }

    void UpdateRect(Rect newRect) {
    }

    /// <summary> Tells the rectangles inside this one where it now is. </summary>
    void UpdateKids(Rect newRect) {
        OnContextChanged(newRect);
    }

    void UpdateBasisRect(Rect newRect) {
    }
}
