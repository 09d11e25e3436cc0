using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Cutscene with no content of its own: it fades the overlay in and moves straight to the next
/// phase.
/// </summary>
public class DummyCutScene : CutScene
{			

	protected override void Activate ()
	{
		//Start with a delay and fade back in:
		StartCoroutine( DoCutscene() );
		
	}
	
	/// <summary>
	/// StartNextPhase runs only after the fade handle reports complete, so the next phase never
	/// starts under a half-faded overlay.
	/// </summary>
	IEnumerator DoCutscene(){
		
		//Fade in
		FadeManager.FadeHandle fadeInHandle = FadeManager.Instance.FadeTo( "screenOverlay", new Color(0f, 0f, 0f, 0f), 1.3f);
		while( !fadeInHandle.complete ) {
			yield return null;
		}
		
		StartNextPhase();
	}
	
}
