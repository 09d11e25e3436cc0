using UnityEngine;

/// <summary>
/// Interface for curves with a parametric description.
/// </summary>
public interface ICurve {
	/// <summary>
	/// The arclength of the curve.
	/// </summary>
	float length{ get; }
	
	
	///<summary>
	///Remaps a time value [which is 0 to 1] to a position value [which is also 0 to 1].  
	///This way the parametricly varying curve can also be traversed with even distance steps - in case we need it that way.  
	///</summary>
	///<param name="time">
	///Time value [0,1] that will be remapped
	///</param>
	///<param name="iterations">
	///Iterations
	///</param>
	///<returns>
	///Remapped position value [0,1]
	///</returns>
	float Reparameterize(float time, int iterations);
	
	/// <summary>
	/// Bounds of the curve, that is a box enclosing the curve.
	/// </summary>
	/// <param name="iterations">
	/// Amount of iterations used to calculate the bounding box.
	/// </param>
	Bounds Boundingbox(int iterations);
	
	/// <summary>
	/// Flips the curve.
	/// </summary>
	/// <returns>
	/// The flipped curve.
	/// </returns>
	ICurve Flipped();
}
