/*
 * Declares a single Draw call for waypoint graphics.
 */
using UnityEngine;

public interface IWaypointGraphic {
	void Draw();
}
