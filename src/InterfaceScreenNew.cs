/*
 * An empty MonoBehaviour base class that derived screens build on.
 */
using UnityEngine;
using Spaghetti;

public abstract class InterfaceScreenNew : MonoBehaviour {
}
