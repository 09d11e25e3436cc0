using UnityEngine;

/// <summary>
/// The objective's on-screen graphics; attention grows when the player must be warned.
/// </summary>
public class ObjectiveGraphics : MonoBehaviour
{
	[System.Serializable]
	public class Attention
	{
		public float attention;
	}

	public Attention attentionComponent = new Attention();
}
