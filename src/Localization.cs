using System.Collections.Generic;
using UnityEngine;
using TorviZa;

public partial class Localization : Initializer {
	public const string INDEX_FILE = "index.json";
	public const string RESOURCES_PATH = "external/localization/";
	public const string TEST_URL = "https://api.localizer.example/assets/PROJECT_ID/SHEET_ID/index.json";
	public static bool loadingFinished { get; private set; }
	public static Index currentIndex { get; private set; }

	void LoadFromResources(string location, Locale? locale = null, Index index = null) {
		this.StartCoroutine(SetupLocalization(new IndexResourcesLoader(), new SheetResourcesLoader(), new TranslatorResourcesLoader(), locale, index));
	}

	void LoadFromWeb(string location, Locale? locale = null, Index index = null) {
		this.StartCoroutine(SetupLocalization(new IndexWebLoader(), new SheetWebLoader(), new TranslatorWebLoader(), locale, index));
	}


	static Dictionary<string, Translator> translators = null;

	static void ClearTranslators(Dictionary<string, Translator> translators) {
		foreach(var pair in translators) {
			pair.Value.Clear();
		}
	}

	/// <summary>
	/// Textures of the old translators are released before the new ones are installed. When two
	/// sheets share a name, the later one wins.
	/// </summary>
	public static void UpdateTranslators(Index index, List<Translator> translatorList) {
		if(translators != null)
			ClearTranslators(translators);
		translators = new Dictionary<string, Translator>();
		currentIndex = index;
		foreach(Translator t in translatorList) {
			translators[t.sheetName] = t;
		}
	}

	/// <summary>
	/// Runs only the sheet steps, with no loaders given, using the current setup and the new
	/// locale.
	/// </summary>
	public void ChangeLanguage(Locale l) {
		loadingFinished = false;
		this.StartCoroutine(SetupLocalization(locale: l));
	}

	public void ForceWebReload() {
		LoadFromWeb(TEST_URL);
	}

	public override System.Collections.IEnumerator Initialize() {
		loadingFinished = false;
		LoadFromResources(RESOURCES_PATH + INDEX_FILE);
		while(loadingFinished == false) {
			// The += inside Clamp adds 10 every quarter second, capped at 99. 100 is reached only
			// after loading ends.
			progress = Mathf.Clamp(progress += 10f, 0f, 99f);
			yield return new WaitForSeconds(1f/4f);
		}
		progress = 100f;
	}

	public override bool finished { get { return loadingFinished; } }
}
