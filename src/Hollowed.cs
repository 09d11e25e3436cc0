using UnityEngine;

/// <summary>
/// A structure whose building parts (HollowedComponent children) are found by role.
/// </summary>
public class Hollowed : MonoBehaviour
{
	public HollowedComponent GetBuildingByRole(string role)
	{
		foreach (HollowedComponent comp in GetComponentsInChildren<HollowedComponent>())
		{
			if (comp.role == role)
				return comp;
		}
		return null;
	}
}
