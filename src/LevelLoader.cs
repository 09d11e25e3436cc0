using System;
using UnityEngine;

/// <summary>
/// Tells the level's scripts when a character is present.
/// </summary>
public static class LevelLoader
{
	public static event Action<GameObject> CharacterPresent;

	/// <summary>
	/// Handlers of objects destroyed with an earlier level are dropped before the others are called.
	/// </summary>
	public static void OnCharacterPresent(GameObject character)
	{
		if (CharacterPresent == null)
			return;
		foreach (Action<GameObject> handler in CharacterPresent.GetInvocationList())
		{
			UnityEngine.Object owner = handler.Target as UnityEngine.Object;
			if (handler.Target is UnityEngine.Object && owner == null)
				CharacterPresent -= handler;
		}
		if (CharacterPresent != null)
			CharacterPresent(character);
	}
}
