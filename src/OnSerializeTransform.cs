/// <summary>
/// Chooses which Transform parts are serialized, from one component up to all three.
/// </summary>
public enum OnSerializeTransform { OnlyPosition, OnlyRotation, OnlyScale, PositionAndRotation, All }
