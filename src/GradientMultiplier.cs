/*
 * Image effect that blits the camera image through a shared material fed with a one-pixel-high
 * gray ramp texture gradientSize pixels wide.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/GradientMultiplier")]
public class GradientMultiplier : MonoBehaviour {
	public int gradientSize = 32;
	/// <summary>
	/// Start builds at gradientSize without updating this field, so any size other than 32 is built
	/// once more on the first render.
	/// </summary>
	private int _builtSize = 32;
	private Texture2D _grad;

	/// <summary>
	/// Static, so one material serves every instance. A disabled instance destroys it, and the next
	/// render makes a new one.
	/// </summary>
	private static Material m_Material;
	private static string matString = null;
	protected void OnDisable() {
		if(m_Material)
			DestroyImmediate(m_Material);
	}
	protected void Start() {
		if(matString == null)
			matString = PlayNInternal.LoadPlayNShader("GradientMultiplier");
		_grad = new Texture2D(gradientSize, 1, TextureFormat.ARGB32, false);
		Color[] c = new Color[gradientSize];
		for(int i = 0; i < gradientSize; i++) {
			// Pixel i gets gray (i+1)/size, so the ramp ends at white and never reaches black:
			// size 4 gives 0.25, 0.5, 0.75 and 1.
			float p = ((float)(i+1)/gradientSize);
			c[i] = new Color(p,p,p);
		}
		_grad.SetPixels(c);
		_grad.Apply();
	}

	// Called by the camera to apply the image effect
	public void OnRenderImage(RenderTexture source, RenderTexture destination) {
		// Rebuilt when the size changes; the old texture is destroyed.
		if(_builtSize != gradientSize) {
			_builtSize = gradientSize;
			DestroyImmediate(_grad);
			_grad = new Texture2D(gradientSize, 1, TextureFormat.ARGB32, false);
			Color[] c = new Color[gradientSize];
			for(int i = 0; i < gradientSize; i++) {
				float p = ((float)(i+1)/gradientSize);
				c[i] = new Color(p,p,p);
			}
			_grad.SetPixels(c);
			_grad.Apply();
		}

		if(m_Material==null)
			m_Material = PlayNInternal.NewImageEffectMaterial(matString);
		m_Material.SetTexture("_GradientTex", _grad);
		Graphics.Blit(source, destination, m_Material);

	}
}
