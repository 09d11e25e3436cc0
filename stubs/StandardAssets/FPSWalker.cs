// Stand-in for Unity's Standard Assets FPSWalker script: the component the scripts switch off.
using UnityEngine;

public class FPSWalker : MonoBehaviour
{
}
