using System.Collections.Generic;

/// <summary>
/// Who has the input focus: the owners in the order they took it; the last one has it.
/// </summary>
public class FocusManager
{
	private static FocusManager _instance;

	public enum Level { Normal, Absolute }

	private List<object> owners = new List<object>();

	public static FocusManager Instance
	{
		get
		{
			if (_instance == null)
				_instance = new FocusManager();
			return _instance;
		}
	}

	/// <summary>The owner takes the focus (the level is kept by nothing yet).</summary>
	public void pushFocus(Level level, object owner)
	{
		owners.Remove(owner);
		owners.Add(owner);
	}

	/// <summary>
	/// The owner gives the focus back.
	/// </summary>
	public void popFocus(object owner)
	{
		owners.Remove(owner);
	}
}
