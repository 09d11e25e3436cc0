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
		this.StartCoroutine(SetupLocalization(new IndexResourcesLoader(), new SheetResourcesLoader(), new TranslatorResourcesLoader(), locale, index, location));
	}

	void LoadFromWeb(string location, Locale? locale = null, Index index = null) {
		this.StartCoroutine(SetupLocalization(new IndexWebLoader(), new SheetWebLoader(), new TranslatorWebLoader(), locale, index, location));
	}


	static Dictionary<string, Translator> translators = null;

	// The loaders of the last setup, which ChangeLanguage uses again.
	static IndexLoader indexLoader;
	static SheetLoader sheetLoader;
	static TranslatorLoader translatorLoader;

	/// <summary>
	/// Index (loaded from location unless given) -> locale (the given one, else the closest to the
	/// OS) -> sheets -> translators, which are then installed. An error stops it with
	/// loadingFinished false.
	/// </summary>
	System.Collections.IEnumerator SetupLocalization(IndexLoader indexLoader = null, SheetLoader sheetLoader = null, TranslatorLoader translatorLoader = null, Locale? locale = null, Index index = null, string location = null) {
		loadingFinished = false;

		if(index == null && location != null)
			yield return (indexLoader ?? Localization.indexLoader).Load(location, out index);
		if(index == null)
			index = currentIndex;
		if(index == null || index.isValid == false) {
			Debug.LogError("Localization: no index. " + (index != null ? index.error : ""));
			yield break;
		}
		currentIndex = index;
		// The new loaders are kept only once their index is valid.
		if(indexLoader != null) Localization.indexLoader = indexLoader;
		if(sheetLoader != null) Localization.sheetLoader = sheetLoader;
		if(translatorLoader != null) Localization.translatorLoader = translatorLoader;

		LocaleMatcher matcher;
		if(locale.HasValue) {
			Locale.usedLocale = locale.Value;
			matcher = new LocaleClosestMatchToCustom();
		} else {
			matcher = new LocaleClosestMatchToOS();
		}
		LocaleSelection selection;
		yield return matcher.Load(index, out selection);
		if(selection.isValid == false) {
			Debug.LogError("Localization: no locale. " + selection.error);
			yield break;
		}

		SheetHandle sheets;
		yield return Localization.sheetLoader.Load(selection, out sheets);
		if(sheets.isValid == false) {
			Debug.LogError("Localization: " + sheets.error);
			yield break;
		}

		TranslatorHandle translatorHandle;
		yield return Localization.translatorLoader.Load(sheets, out translatorHandle);
		if(translatorHandle.isValid == false) {
			Debug.LogError("Localization: " + translatorHandle.error);
			yield break;
		}

		yield return new TorviZa.UpdateTranslators().Load(translatorHandle);
		loadingFinished = true;
	}

	/// <summary>
	/// The text of a key from the installed sheets; the key itself when no sheet has it.
	/// </summary>
	public static string Get(string key) {
		string text;
		if(translators != null)
			foreach(var pair in translators)
				if(pair.Value.dictionary.TryGetValue(key, out text))
					return text;
		return key;
	}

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
	public void ChangeLanguage(Locale locale) {
		loadingFinished = false;
		this.StartCoroutine(SetupLocalization(locale: locale));
	}

	public void ForceWebReload() {
		// The URL is a placeholder: LOCALIZATION_URL points the web load at a real index.json.
		LoadFromWeb(System.Environment.GetEnvironmentVariable("LOCALIZATION_URL") ?? TEST_URL);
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
