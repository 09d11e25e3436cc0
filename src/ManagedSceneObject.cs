/*
 * Marks an object whose state SceneManager's configurations save and restore.
 */
using UnityEngine;

public class ManagedSceneObject : MonoBehaviour {
}
