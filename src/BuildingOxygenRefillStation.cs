using UnityEngine;

/// <summary>
/// The refill of a station building: running while an astronaut is being refilled there.
/// </summary>
public class BuildingOxygenRefillStation : MonoBehaviour
{
	public bool running { get; private set; }

	public void Begin()
	{
		running = true;
	}

	public void Stop()
	{
		running = false;
	}
}
