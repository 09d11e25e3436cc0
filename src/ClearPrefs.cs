/*
 * Wipes all saved PlayerPrefs, saves the empty set and quits at start.
 */
using UnityEngine;

public class ClearPrefs : MonoBehaviour
{
	void Start()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		Application.Quit();
	}

	void Update()
	{
	}
}
