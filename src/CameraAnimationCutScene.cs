/*
 * Cut scene holding an Animation and a clip; activating it starts the Animate coroutine.
 */
using UnityEngine;

public partial class CameraAnimationCutScene : CutScene {

	public Animation target;
	public AnimationClip clip;
	
	protected override void Activate()
	{
		StartCoroutine(Animate());
	}
}
