/*
 * Social account login, logout and posting, with user data, platform, status and a login event.
 */
using System;

public interface ISocialObject {
	
	event Action<SocialUser> onLoggedIn;
	
	SocialPlatform platform { get; }
	SocialStatus status { get; }
	SocialUser userData { get; }
	void Login ();
	void Logout ();
	void Post ( string message );
	void Cleanup();
}
