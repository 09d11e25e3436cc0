/*
 * Draws this transform's axes as one-unit gizmo lines, forward in red, up in blue and right in
 * green, all half transparent. drawOnlyIfSelected decides which of the two gizmo callbacks draws
 * them, so the axes show all the time or only when the object is selected.
 */
using UnityEngine;

public class TransformVisualizer : MonoBehaviour
{
    [SerializeField]
    private bool drawOnlyIfSelected;

    private void OnDrawGizmosSelected()
    {
        if (drawOnlyIfSelected)
            DrawTransformGizmo();
    }

    private void OnDrawGizmos()
    {
        if (!drawOnlyIfSelected)
            DrawTransformGizmo();
    }

    private void DrawTransformGizmo()
    {
        Gizmos.color = new Color(1, 0, 0, 0.5F);
        Gizmos.DrawLine(transform.position, transform.position + transform.forward);
        Gizmos.color = new Color(0, 0, 1, 0.5F);
        Gizmos.DrawLine(transform.position, transform.position + transform.up);
        Gizmos.color = new Color(0, 1, 0, 0.5F);
        Gizmos.DrawLine(transform.position, transform.position + transform.right);
    }
}
