using UnityEngine;

/// <summary>
/// The astronaut's animation clips.
/// </summary>
[System.Serializable]
public class AstronautAnimClips
{
}
