using System.Collections.Generic;
using UnityEngine;

public class RangeSystem : MonoBehaviour {
	
	public int numberOfGroups;
	
	// Arrays of all the sleepers and animators
	private List<IRangeEntity> sleepers;
	private List<IRangeEntity> activators;
	
	// For lookup
	private Dictionary<IRangeEntity, List<IRangeEntity>> lookup;
	
	// Subscribe a sleeper
	public void SubscribeSleeper(IRangeEntity s)
	{
		// Lists are used as they are and are never created here, so subscribing before they exist
		// throws.
		this.sleepers.Add(s);
	}
	
	// Subscribe an activator
	public void SubscribeActivator(IRangeEntity a)
	{
		this.activators.Add(a);
	}
	
	// Unsubscribe a sleeper
	public void UnsubscribeSleeper(IRangeEntity s)
	{
		// Removing an entity that was never subscribed does nothing.
		this.sleepers.Remove(s);
	}
	
	// Unsubscribe an activator
	public void UnsbscribeActivator(IRangeEntity a)
	{
		this.activators.Remove(a);
	}
	
	
	// Update distance
	private void UpdateDistance(IRangeEntity sleeper)
	{
	}
	
}
