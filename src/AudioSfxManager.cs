using UnityEngine;

/// <summary>The level's sound effects; the main character's burst and brake sounds.</summary>
public class AudioSfxManager : MonoBehaviour
{
	public static AudioSfxManager instance;
	public CharacterSfx mainCharacter = new CharacterSfx();

	void Awake() { instance = this; }

	[System.Serializable]
	public class CharacterSfx
	{
		public AudioSource burst;
		public AudioSource brakes;

		public void StopBurstAndBrakes()
		{
			if (burst != null) burst.Stop();
			if (brakes != null) brakes.Stop();
		}
	}
}
