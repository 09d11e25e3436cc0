/*
 * Base for scripts that add a position offset and roll on top of the main camera pose.
 */
using UnityEngine;

public abstract class AdditiveCameraScript : MonoBehaviour
{
    public abstract void GetPositionOffset(ref Vector3 offset, Vector3 fwd, Vector3 upVector, ref float roll);
}
