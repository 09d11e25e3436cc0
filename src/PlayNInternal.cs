using UnityEngine;

/// <summary>
/// The image effects' shaders, kept as text, and the materials made from them.
/// </summary>
public static class PlayNInternal
{
	/// <summary>
	/// The source of the named effect shader: the text asset "Shaders/name" when there is one, else
	/// the name (the material then stands for the shader of that name).
	/// </summary>
	public static string LoadPlayNShader(string name)
	{
		TextAsset source = Resources.Load("Shaders/" + name) as TextAsset;
		return source != null ? source.text : name;
	}

	/// <summary>
	/// A material of the shader source, not saved with the scene.
	/// </summary>
	public static Material NewImageEffectMaterial(string shaderSource)
	{
		Material material = new Material(shaderSource);
		material.hideFlags = HideFlags.HideAndDontSave;
		return material;
	}
}
