/*
 * Component with no members; adding it to an object changes nothing.
 */
using TorviZa;
using UnityEngine;

public class LocalizationDebugWindow : MonoBehaviour {
}
