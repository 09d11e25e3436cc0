using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The level's game manager: the player object, the intro and outro cutscenes of a phase, the
/// user interface.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance { get; private set; }

	public GameObject playerObject;

	public UserInterface userInterface;

	private void Awake()
	{
		Instance = this;
		if (playerObject == null)
			playerObject = GameObject.FindWithTag("Player");
	}

	/// <summary>
	/// Opens the intro screen of that type name; onDone runs when it has finished, at once when the
	/// level has none.
	/// </summary>
	public void LoadIntro(string name, Action onDone)
	{
		InterfaceScreen intro = FindScreen(name);
		if (intro == null)
		{
			onDone();
			return;
		}
		InterfaceManager.Instance.OpenScreen(intro.GetType());
		StartCoroutine(WaitForEnd(intro, onDone));
	}

	/// <summary>
	/// Opens the outro screen of the phase (its type name followed by "Outro").
	/// </summary>
	public void LoadOutro(string phaseName)
	{
		InterfaceScreen outro = FindScreen(phaseName + "Outro");
		if (outro == null)
		{
			Debug.Log("GameManager: no outro for " + phaseName);
			return;
		}
		InterfaceManager.Instance.OpenScreen(outro.GetType());
	}

	/// <summary>
	/// The way out of a stuck level: back to the first level.
	/// </summary>
	public void emergencyTerminal()
	{
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Shows the trails that trace the objects' paths.
	/// </summary>
	public void ActivateTracers()
	{
		foreach (TrailRenderer tracer in FindObjectsOfType<TrailRenderer>())
			tracer.enabled = true;
	}

	private InterfaceScreen FindScreen(string typeName)
	{
		Type type = Type.GetType(typeName);
		return type == null ? null : InterfaceManager.Instance.GetScreenByType(type);
	}

	private IEnumerator WaitForEnd(InterfaceScreen screen, Action onDone)
	{
		while (!screen.hasFinished)
			yield return null;
		onDone();
	}
}

/// <summary>
/// The level's user interface, with its mini map.
/// </summary>
public class UserInterface : MonoBehaviour
{
	public Transform miniMap;
}
