/// <summary>
/// Interface that represents an object that can utilize pathfinding over pathfindable networks.
/// </summary>
public interface IAStarTraveller {
	/// <summary>
	/// The only data about the traveller a node receives through this interface.
	/// </summary>
	int travelLayers { get; set; }
}
