/*
 * Holds a private struct of three vertex indices, the corners of one triangle.
 */
using UnityEngine;

public class ProceduralPrimitives
{
	private struct TriangleIndices
	{
	    public int v1;
	    public int v2;
	    public int v3;

	    public TriangleIndices(int v1, int v2, int v3)
	    {
	        this.v1 = v1;
	        this.v2 = v2;
	        this.v3 = v3;
	    }
	}
}
