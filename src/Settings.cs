using UnityEngine;

/// <summary>
/// The sound groups the settings pages and the sound effects use.
/// </summary>
public partial class Settings {
	public static readonly Settings Instance = new Settings();

	/// <summary>
	/// Width the settings window starts with.
	/// </summary>
	public static float initialSettingsScreenWidth = 640f;

	public Channel ActiveSoundGroup { get { return Channel.Get(Channel.Identifier.SFX); } }
	public Channel ActiveMusicGroup { get { return Channel.Get(Channel.Identifier.MUSIC); } }

	/// <summary>
	/// Volume of button and notification sounds: the interface channel's.
	/// </summary>
	public float btnVol { get { return Channel.Get(Channel.Identifier.INTERFACE).volume; } }

	/// <summary>
	/// Where a window is drawn on the screen (GUI coordinates).
	/// </summary>
	public struct Window
	{
		public Rect rect;

		public Window(Rect rect)
		{
			this.rect = rect;
		}
	}
}
