/// <summary>
/// Login and posting progress of a social object, plus an Idle state.
/// </summary>
public enum SocialStatus {
	LoggedOut,
	LoggingIn,
	LoggedIn,
	Posting,
	Posted,
	Idle
}
