/// <summary>
/// The four cloud server regions, numbered zero to three.
/// </summary>
public enum CloudServerRegion {
	EU = 0,
	US = 1,
	Asia = 2,
	Japan = 3
}
