/*
 * Holds the astronaut's thrusters and the configs that map each input target and direction to
 * thruster indices. When selected in the editor, it draws an icon for the controller and for each
 * configured thruster's particles. It logs an error for any index that is out of range or lacks
 * particles, and for a controller with no configs.
 */
using UnityEngine;

public class ThrusterController : MonoBehaviour
{
	private bool wasEnabled = false;
	public AstronautInputController inputController;
	public Thruster[] thrusters;
	/// <summary>
	/// Each config maps one input target, in the direction given by positive, to the thrusters
	/// listed by index in thrusterIds.
	/// </summary>
	public ThrusterConfig[] configs;
	public SoundEffectPlayer thrusterPlayer;

	[System.Serializable]
	public class Thruster
	{
		public ParticleSystem particles;
		public SoundEffectsManager soundEffectsManager;
		private float _power = 0f;

		public bool enabled
		{
			set {}
		}

		public float power
		{
			set	{}
		}
	}

	[System.Serializable]
	public class ThrusterConfig
	{
		public AstronautInputController.InputTarget controlType;
		public bool positive;
		public int[] thrusterIds;
	}

	private float[] thrusterPowers;

	private void Awake()
	{
		wasEnabled = false;
		// One power slot is made for each thruster, in the same order as the thrusters array.
		thrusterPowers = new float[thrusters.Length];
	}

	protected void Update()
	{
	}

	protected void OnDrawGizmosSelected()
	{
		Gizmos.DrawIcon(transform.position, "gizmo_thruster_32x32.psd");

		if(configs != null && configs.Length > 0)
		{
			for(int i = 0; i < configs.Length; ++i)
			{
				if(configs[i].thrusterIds != null && configs[i].thrusterIds.Length > 0)
				{
					// Indices are checked from last to first, so errors within a config are logged
					// in reverse order.
					for(int j = configs[i].thrusterIds.Length - 1; j >= 0; --j)
					{
						// An index must lie in 0 to thrusters.Length-1 and point at a thruster
						// with particles. With four thrusters, id 4 fails this check.
						if(configs[i].thrusterIds[j] >= 0 && configs[i].thrusterIds[j] < thrusters.Length && thrusters[configs[i].thrusterIds[j]].particles != null)
						{
							Gizmos.DrawIcon(thrusters[configs[i].thrusterIds[j]].particles.transform.position, "gizmo_thrusterparticle_16x16.psd");
						}
						else
						{
							// The error gives the config index and the position within its
							// thrusterIds, for example "Config 2:0".
							Debug.LogError("Config " + i + ":" + j + " contains invalid thrusterID");
						}
					}
				}
			}
		}
		else
		{
			// A controller whose configs are null or empty logs this error each time its gizmos
			// are drawn.
			Debug.LogError(transform.name + " contains no thruster configuration");
		}
	}
}
