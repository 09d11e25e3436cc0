/// <summary>
/// Social platforms handled here: Facebook or Twitter.
/// </summary>
public enum SocialPlatform {
	Facebook,
	Twitter
}
