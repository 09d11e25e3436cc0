using UnityEngine;

namespace Bedtime
{
	/// <summary>
	/// Present in a scene set up for play on a phone (multiplayer touch controls); Instance is the one
	/// in the scene, or null.
	/// </summary>
	public class PhoneGameSetup : MonoBehaviour
	{
		public static PhoneGameSetup Instance;

		protected void Awake()
		{
			Instance = this;
		}

		protected void OnDestroy()
		{
			if (Instance == this)
				Instance = null;
		}
	}
}
