using UnityEngine;

/// <summary>
/// The astronaut's manoeuvring unit.
/// </summary>
public class Maneuvering : MonoBehaviour
{
}
