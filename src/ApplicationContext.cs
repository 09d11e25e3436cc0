/*
 * Reaches the audio manager by message name.
 */
using UnityEngine;

public static class ApplicationContext
{
	public static Backend backend = new Backend();

	public class Backend
	{
		/// <summary>Sends the message to the audio manager.</summary>
		public void MessageAudioManager(string message)
		{
			// When no manager exists, the message is dropped; DontRequireReceiver keeps an
			// unmatched message silent.
			if (AudioSfxManager.instance != null)
				AudioSfxManager.instance.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		}
	}
}
