using UnityEngine;

/// <summary>
/// The hand controls that play the astronaut's animations; Init hands it the astronaut's controller.
/// </summary>
public class ReanimationDemoScreen : MonoBehaviour
{
	public AstronautAnimationController controller { get; private set; }

	public void Init(AstronautAnimationController controller)
	{
		this.controller = controller;
	}
}
