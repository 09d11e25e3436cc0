/// <summary>
/// Authentication providers stored as a byte; None is 255, the byte's top value.
/// </summary>
public enum CustomAuthenticationType : byte {
	Custom = 0,
	Steam = 1,
	Facebook = 2,
	None = 255
}
