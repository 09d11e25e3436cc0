/*
 * Holds the float[,,] field that CameraPotential reads, plus a level texture, a box and a ready
 * flag with private setters; Start ends at once without setting them.
 */
using System.Collections;
using UnityEngine;

public class LevelMap : MonoBehaviour
{
    public Renderer debugRenderer;

    public Texture2D levelTexture { get; private set; }

    public BoxCollider box { get; private set; }

    public bool ready { get; private set; }

    public const float MAX_POTENTIAL = 1.0f;
    public const float MIN_POTENTIAL = 0.0f;

    public float[,,] field;

    private Transform trans;

    public int mapLayers;

    private void CreateLevelTexture()
    {
    }

    private IEnumerator Start()
    {
        yield break;
    }
}
