/*
 * Holds a player Animation and a belt Animation and offers Animation-style calls by clip name:
 * stop, blend, cross-fade, rewind and sample. Enumerating it walks the player Animation's states.
 */
using UnityEngine;
using System.Collections;

public partial class AstronautBeltAnimation : MonoBehaviour, IEnumerable
{
	public const string CHAR = "Astronaut_";
	public const string BELT = "Belt_";

	public Animation playerAnimation;
	public Animation beltAnimation;

	public void Stop()
	{
	}

	public void Stop( string name )
	{
	}

	public void Blend( string animation )
	{
	}

	public void Blend( string animation, float targetWeight )
	{
	}

	public void Blend( string animation, float targetWeight, float fadeLength )
	{
	}

	public void CrossFade( string animation )
	{
	}

	public void CrossFade( string animation, float fadeLength )
	{
	}

	public void CrossFade( string animation, float fadeLength, PlayMode mode )
	{
	}

	public void Rewind( string animation )
	{
	}

	public void Sample()
	{
	}

	/// <summary>
	/// The astronaut's animation states.
	/// </summary>
	public IEnumerator GetEnumerator()
	{
		// Only the player Animation's states are enumerated; the belt Animation's states are not
		// included.
		return playerAnimation.GetEnumerator();
	}
}
