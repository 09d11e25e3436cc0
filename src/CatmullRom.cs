/// <summary>
/// A simple 3-dimensional Catmull Rom Spline class.
/// </summary>
public class CatmullRom 
{
	
}
