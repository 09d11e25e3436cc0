// Stand-in for Adventure Creator's KickStarter (a bought Unity add-on): only the settings the scripts read.
using UnityEngine;

public static class KickStarter
{
	public static SettingsManager settingsManager = new SettingsManager();

	public class SettingsManager
	{
		public Vector3 relativeLookingAngle;
	}
}
