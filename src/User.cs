using System;

/// <summary>
/// The signed-in user; the name comes from the GAME_USER_NAME setting, else "Player".
/// </summary>
public class User
{
	private static User _instance;

	public static User Instance
	{
		get
		{
			if (_instance == null)
				_instance = new User();
			return _instance;
		}
	}

	public string DisplayName
	{
		get { return Environment.GetEnvironmentVariable("GAME_USER_NAME") ?? "Player"; }
	}
}
