/*
 * An empty MonoBehaviour: it declares no fields, methods or messages.
 */
using UnityEngine;

public class TimerScreen : MonoBehaviour
{
}
