using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// First screen: it waits two seconds and then forces a screen refresh.
/// </summary>
public class Initialize : InterfaceScreen
{
	protected override void Activate ()
	{
		StartCoroutine( LoadNextScreen() );								
	}
	
	IEnumerator LoadNextScreen()
	{
		yield return new WaitForSeconds(2.0f);
		
		// force a screen refresh because we're cramming through two screens at once.
		ForceRefresh();		
	}
	
	void OnGUI()
	{
	}
}
