using System.Collections.Generic;
using TorviZa;
using UnityEngine;

/// <summary>
/// Localization in the menu scene: the Localization initializer on the LevelInitialization object (which
/// runs it among its initializers), and the command that changes the language.
/// </summary>
public static partial class Scenes
{
	static partial void Menu_Localization()
	{
		LevelInitialization levelInitialization = Object.FindObjectOfType<LevelInitialization>();
		if (levelInitialization == null)
			levelInitialization = new GameObject("LevelInitialization").AddComponent<LevelInitialization>();
		if (levelInitialization.initializers == null)
			levelInitialization.initializers = new List<Initializer>();
		levelInitialization.initializers.Add(levelInitialization.gameObject.AddComponent<Localization>());

		// lang LOCALE (a key of the index, e.g. German_Germany) reloads the sheets in that locale;
		// lang web loads the index named by LOCALIZATION_URL.
		Commands["lang"] = args =>
		{
			Localization localization = Object.FindObjectOfType<Localization>();
			if (args[0] == "web")
				localization.ForceWebReload();
			else
				localization.ChangeLanguage(Locale.FromKeyName(args[0]));
		};
	}
}
