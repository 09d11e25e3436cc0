/*
 * Graph node for A* search: neighbours, access per traveller, a step cost that can depend on the
 * previous node, and a goal estimate.
 */
using System.Collections.Generic;
using UnityEngine;
public interface IAStarNode {
	List<IAStarNode> neighbours{get; }
	bool IsAccessibleFor( IAStarTraveller traveller); 
	
	float DistanceTo( IAStarNode neighbour,IAStarNode comingFrom, IAStarTraveller traveller);
	float EstimatedDistanceTo(IAStarNode goal);
}
