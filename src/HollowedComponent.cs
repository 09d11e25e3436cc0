using UnityEngine;

/// <summary>
/// One building part of a Hollowed structure.
/// </summary>
public class HollowedComponent : MonoBehaviour
{
	public string role;
}
