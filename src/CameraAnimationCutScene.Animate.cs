using System.Collections;

public partial class CameraAnimationCutScene
{
	/// <summary>Plays the clip on the target to its end, then the mission goes on.</summary>
	private IEnumerator Animate()
	{
		target.AddClip(clip, clip.name);
		target.Play(clip.name);
		while(target.IsPlaying(clip.name))
			yield return null;
		StartNextPhase();
	}
}
