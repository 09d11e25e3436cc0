using UnityEngine;

/// <summary>
/// The components that move the astronaut, switched together.
/// </summary>
public class AstronautMotionController : MonoBehaviour
{
	/// <summary>
	/// Off: input is off and the body is kinematic, so a cutscene can place it.
	/// </summary>
	public void SetEnabledComponents(bool enabled)
	{
		AstronautInputController input = GetComponent<AstronautInputController>();
		if (input != null)
			input.enabled = enabled;
		if (rigidbody != null)
			rigidbody.isKinematic = !enabled;
	}
}
