using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Event editing on an Animation's default clip, as AnimationEntry.Apply calls it.
/// </summary>
public static class AnimationExtensions
{
	public static void AddEvent(this Animation anim, AnimationEvent evt)
	{
		anim.clip.AddEvent(evt);
	}

	public static void RemoveEvent(this Animation anim, AnimationEvent evt)
	{
		List<AnimationEvent> events = new List<AnimationEvent>(anim.clip.events);
		events.Remove(evt);
		anim.clip.events = events.ToArray();
	}

	public static void RemoveAllEvents(this Animation anim)
	{
		anim.clip.events = new AnimationEvent[0];
	}
}
