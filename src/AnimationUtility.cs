using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The clips an object's Animation holds, as AnimationEntry reads them at run time.
/// </summary>
public static class AnimationUtility
{
	public static AnimationClip[] GetAnimationClips(GameObject go)
	{
		List<AnimationClip> clips = new List<AnimationClip>();
		Animation anim = go.GetComponent<Animation>();
		if (anim != null)
		{
			foreach (AnimationState state in anim)
				clips.Add(state.clip);
		}
		return clips.ToArray();
	}
}
