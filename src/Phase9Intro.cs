/*
 * A phase 9 intro cutscene that runs only the base activation.
 */
using UnityEngine;

public class Phase9Intro : CutScene
{
	protected override void Activate() {
		base.Activate();
	}
}
