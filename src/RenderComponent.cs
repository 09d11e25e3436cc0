using UnityEngine;

/// <summary>Marks the renderers the cutscenes hide and show again.</summary>
public class RenderComponent : MonoBehaviour
{
}
