using UnityEngine;

/// <summary>A rennie (astronaut model) the cutscenes show or hide.</summary>
public class LORNETIARenniesScript : MonoBehaviour
{
	public bool isNewActiveRennieCam;
}
