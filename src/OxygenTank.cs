using UnityEngine;

/// <summary>
/// The astronaut's tank as the mission sees it: what is left, and a refill at a station.
/// </summary>
public class OxygenTank : MonoBehaviour
{
	private Oxygen _oxygen;

	private Oxygen oxygen
	{
		get
		{
			if (_oxygen == null)
				_oxygen = GameObject.FindWithTag("Player").GetComponentInChildren<Oxygen>();
			return _oxygen;
		}
	}

	public float o2_remaining
	{
		get { return oxygen.GetOxygen(); }
	}

	/// <summary>
	/// Fills the tank from the station; the flow ends when the tank is full.
	/// </summary>
	public void StartRefill(Transform station)
	{
		Oxygen o = oxygen;
		o.RequestFlow(station, () => o.ReleaseFlow(station), o.maxOxygen);
		Debug.Log("OxygenTank: refill at " + station.name);
	}
}
