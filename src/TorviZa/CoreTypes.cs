using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;


namespace TorviZa {
	/// <summary>
	/// Base for loader results. An error clears the handle's data through Invalidate.
	/// </summary>
	public abstract class Handle : IHandle {
		private string _error;
		public abstract bool isValid { get; }
		public bool hasError { get { return _error != null; } }
		public string error { get { return _error; } }
		protected abstract void Invalidate();

		public void SetError(string error) {
			_error = error;
			// Invalidate runs after the message is stored, so the data is cleared but the error
			// text remains.
			Invalidate();
		}
	}

	
	/// <summary>
	/// Index type.
	/// </summary>
	/// <description>
	/// The index holds information about the sheets available to create translators from.
	/// </description>
	public partial class Index : Handle {
		/// <summary>
		/// The index starts with no locale data until BuildFrom fills it.
		/// </summary>
		public Index(string baseLocation, IndexType type) {
			this.baseLocation = baseLocation;
			this.type = type;
		}
		private Dictionary<Locale,List<SheetLocation>> localeData;
		
		/// <summary>
		/// The base location to find the sheets
		/// </summary>
		public string baseLocation { get; private set; }
		public Locale defaultLocale;
		public IndexType type;
		
		protected override void Invalidate() {
			if(localeData != null)
				localeData.Clear();
		}

		/// <summary>
		/// Where one named sheet is found, relative to the index's base location.
		/// </summary>
		public struct SheetLocation {
			public string sheetName;
			public string sheetLocation;
			public string baseLocation;

			public SheetLocation(string sheetName, string baseLocation, string location) {
				this.sheetName = sheetName;
				this.baseLocation = baseLocation;
				this.sheetLocation = location;
			}
		}
		
		string tx;

		/// <summary>
		/// Reads { "defaultLocale": KEY, "locales": { KEY: { sheetName: file } } } (KEY as Locale.KeyName).
		/// </summary>
		public void BuildFrom(Hashtable data) {
			// Sheet files are named relative to the folder of the index.
			baseLocation = baseLocation.Substring(0, baseLocation.LastIndexOf('/') + 1);
			localeData = new Dictionary<Locale,List<SheetLocation>>();
			if(data.ContainsKey("defaultLocale"))
				defaultLocale = Locale.FromKeyName((string) data["defaultLocale"]);
			foreach(DictionaryEntry localeEntry in (Hashtable) data["locales"]) {
				var sheets = new List<SheetLocation>();
				foreach(DictionaryEntry sheet in (Hashtable) localeEntry.Value) {
					string file = (string) sheet.Value;
					// Resources paths go without the extension.
					if(type == IndexType.resources)
						file = Path.ChangeExtension(file, null);
					sheets.Add(new SheetLocation((string) sheet.Key, baseLocation, baseLocation + file));
				}
				localeData[Locale.FromKeyName((string) localeEntry.Key)] = sheets;
			}
		}

		public enum IndexType {
			web,
			resources
		}
	}
	
	/// <summary>
	/// Index loader type.
	/// </summary>
	/// <description>
	/// The handler and decoder of the index information.
	/// You may want to reimplement it to decode something other than JSON...
	/// </description>
	public abstract class IndexLoader : MonoBehaviour {
		/// <summary>
		/// The index is handed out at once. It is filled later, when the returned coroutine ends,
		/// so wait for it before reading.
		/// </summary>
		abstract public Coroutine Load(string location, out Index index);
	}
	
	/// <summary>
	/// Index web loader.
	/// </summary>
	/// <description>
	/// Dynamically loads the index from web.
	/// </description>
	public class IndexWebLoader : IndexLoader {
		private string url;

		public IndexWebLoader() {
		}

		public override Coroutine Load(string location, out Index index) {
			index = new Index(baseLocation: location, type: Index.IndexType.web);
			return Coroutines.instance.StartCoroutine(LoadRoutine(location, index));
		}

		/// <summary>
		/// An error and a success both end the request. The request is disposed once either has
		/// been handled.
		/// </summary>
		private static IEnumerator LoadRoutine(string location, Index index) {
			WWW request = new WWW(location);
			yield return request;

			if(string.IsNullOrEmpty(request.error) == false) {
				index.SetError(request.error);
			} else {
				index.BuildFrom(JSON.Hash(request.text));
			}

			request.Dispose();
		}
	}
	
	/// <summary>
	/// Index resources loader.
	/// </summary>
	/// <description>
	/// Uses the "Resources" folder as the storage space for the index.
	/// </description>
	public partial class IndexResourcesLoader : IndexLoader {
		public IndexResourcesLoader() {
		}
	}
	
	/// <summary>
	/// Sheet handle.
	/// </summary>
	/// <description>
	/// Handle to a sheet, which contains information about a sheet that belongs to a locale.
	/// </description>
	public partial class SheetHandle : Handle {
		public Locale locale;
		private List<Sheet> sheetData;

		public Index index { get; private set; }

		/// <summary>
		/// Replaces all three fields with one call. Data built earlier is not cleared.
		/// </summary>
		public void BuildFrom(Index index, List<Sheet> data, Locale locale) {
			this.index = index;
			this.sheetData = data;
			this.locale = locale;
		}

		protected override void Invalidate() {
			index = null;
			locale = new Locale();
			if(sheetData != null)
				sheetData.Clear();
		}

		public class Sheet {
			public string sheetName;
			public Hashtable hashtable;
			public Dictionary<string, string> dictionary;

			/// <summary>
			/// Every key and value must be a string. Other JSON values make the cast throw
			/// InvalidCastException.
			/// </summary>
			public Sheet(string sheetName, Hashtable data) {
				this.sheetName = sheetName;
				this.hashtable = data;
				this.dictionary = new Dictionary<string, string>();
				foreach(DictionaryEntry entry in data) {
					dictionary[(string) entry.Key] = (string) entry.Value;
				}
			}
		}
	}
	
	/// <summary>
	/// Sheet loader.
	/// </summary>
	/// <description>
	/// The handler and decoder of the sheet information.
	/// You may want to reimplement it to decode something other than JSON...
	/// </description>
	public abstract class SheetLoader : MonoBehaviour {
		abstract public Coroutine Load(LocaleSelection selector, out SheetHandle handle);
	}
	
	/// <summary>
	/// Sheet web loader.
	/// </summary>
	/// <description>
	/// Dynamically loads the sheet from web.
	/// </description>
	public class SheetWebLoader : SheetLoader {
		public override Coroutine Load(LocaleSelection selector, out SheetHandle handle) {
			handle = new SheetHandle();
			return Coroutines.instance.StartCoroutine(LoadRoutine(selector, handle));
		}

		/// <summary>
		/// The selected locale must be a key in the index. Otherwise the lookup throws.
		/// </summary>
		private static IEnumerator LoadRoutine(LocaleSelection selection, SheetHandle handle) {
			var sheets = selection.index.locales[selection.selectedLocale];
			var sheetData = new List<SheetHandle.Sheet>();
			foreach(Index.SheetLocation sheetLocation in sheets) {
				WWW request = new WWW(sheetLocation.sheetLocation);
				yield return request;

				// The first failed sheet stops the load. BuildFrom is then never called, so the
				// handle stays empty.
				if(string.IsNullOrEmpty(request.error) == false) {
					handle.SetError("Could not load sheet "+sheetLocation.sheetName+" in locale "+selection.selectedLocale);
					request.Dispose();
					yield break;
				}
				sheetData.Add(new SheetHandle.Sheet(sheetLocation.sheetName, JSON.Hash(request.text)));
				request.Dispose();
			}

			handle.BuildFrom(selection.index, sheetData, selection.selectedLocale);
		}
	}
	
	/// <summary>
	/// Sheet resources loader.
	/// </summary>
	/// <description>
	/// Uses the "Resources" folder as the storage space for the sheet.
	/// </description>
	public class SheetResourcesLoader : SheetLoader {
		public override Coroutine Load(LocaleSelection selector, out SheetHandle handle) {
			handle = new SheetHandle();
			return Coroutines.instance.StartCoroutine(LoadRoutine(selector, handle));
		}

		/// <summary>
		/// Loads synchronously, then yields once so that callers still get a coroutine to wait on.
		/// </summary>
		private static IEnumerator LoadRoutine(LocaleSelection selector, SheetHandle handle) {
			var sheets = selector.index.locales[selector.selectedLocale];
			var sheetData = new List<SheetHandle.Sheet>();
			foreach(Index.SheetLocation sheetLocation in sheets) {
				// A file carrying the locale's key-name suffix is tried first, then the plain file
				// as fallback. Example: "menu_" plus the locale's KeyName, then "menu".
				var textAsset =
					Resources.Load<TextAsset>(sheetLocation.sheetLocation + "_" + selector.selectedLocale.KeyName);
				if(textAsset == null) {
					textAsset = Resources.Load<TextAsset>(sheetLocation.sheetLocation);
					if(textAsset == null) {
						handle.SetError("No fallback found for "+sheetLocation.sheetLocation+" in locale "+selector.selectedLocale);
						throw new NullReferenceException("No fallback found for "+sheetLocation.sheetLocation+" in locale "+selector.selectedLocale);
					}
				}
				var hashTable = JSON.Hash(textAsset.text);
				sheetData.Add(new SheetHandle.Sheet(sheetLocation.sheetName, hashTable));
			}
			
			handle.BuildFrom(selector.index, sheetData, selector.selectedLocale);
			yield return null;
		}
	}
	
	/// <summary>
	/// Locale type.
	/// </summary>
	/// <description>
	/// The locale holds information about language and country combined.
	/// </description>
	public partial struct Locale {
		/// <summary>
		/// Pairs a language and a country into one locale.
		/// </summary>
		public Locale(Language language, Country country) {
			this.language = language;
			this.country = country;
		}
		public Language language;
		public Country country;
		
		private static Locale _osLocale;

		private static bool osLocaleWasSet = false;
		/// <summary>
		/// The locale set at runtime, which LocaleClosestMatchToCustom reads.
		/// </summary>
		public static Locale usedLocale { get; set; }
	}

	public abstract class TranslationUpdater : MonoBehaviour {
		public abstract Coroutine Load(TranslatorHandle translators);
	}

	/// <summary>
	/// Matcher type.
	/// </summary>
	/// <description>
	/// Matches a locale from all the available locales in the index.
	/// </description>
	public abstract class LocaleMatcher : MonoBehaviour {
		abstract public Coroutine Load(Index index, out LocaleSelection handle);
	}

	/// <summary>
	/// Custom locale implementation.
	/// </summary>
	/// <description>
	/// Whichever locale that is defined at runtime (passed into the Localization component) is loaded.
	/// If there is none, the OS locale is evaluated.
	/// If the locale is not available in locale set, the closest one is taken as for the OS locale; if the
	/// index has none, the error is kept in the handle.
	/// </description>
	public class LocaleClosestMatchToCustom : LocaleMatcher {
		private Locale locale;

		public override Coroutine Load(Index index, out LocaleSelection handle) {
			handle = new LocaleSelection();
			return Coroutines.instance.StartCoroutine(LoadRoutine(index, handle));
		}

		private IEnumerator LoadRoutine(Index index, LocaleSelection handle) {
			locale = LocaleClosestMatchToOS.ClosestMatch(index, Locale.usedLocale);
			handle.BuildFrom(index: index, locale: locale);
			if(index.locales.ContainsKey(locale) == false)
				handle.SetError("Locale "+Locale.usedLocale+" has no match in the index");
			yield return null;
		}
	}

	/// <summary>
	/// The OS locale implementation.
	/// </summary>
	/// <description>
	/// Simply matches the OS locale (user computer) with the available locales in the index.
	/// If the locale is not found in the locale set, it tries to match it as closely as possible using the
	/// winner-takes-it-all method
	/// </description>
	public class LocaleClosestMatchToOS : LocaleMatcher {
		public override Coroutine Load(Index index, out LocaleSelection handle) {
			handle = new LocaleSelection();
			return Coroutines.instance.StartCoroutine(LoadRoutine(index, handle));
		}

		private static IEnumerator LoadRoutine(Index index, LocaleSelection handle) {
			handle.BuildFrom(index: index, locale: ClosestMatch(index, Locale.osLocale));
			yield return null;
		}

		/// <summary>
		/// Winner takes it all: the same language scores 2, the same country 1; with no score the
		/// index's default locale is taken.
		/// </summary>
		internal static Locale ClosestMatch(Index index, Locale wanted) {
			Locale best = index.defaultLocale;
			int bestScore = 0;
			foreach(Locale l in index.locales.Keys) {
				int score = (l.language == wanted.language ? 2 : 0) + (l.country == wanted.country ? 1 : 0);
				if(score > bestScore) { best = l; bestScore = score; }
			}
			return best;
		}
	}
	
	/// <summary>
	/// Locale handle.
	/// </summary>
	/// <description>
	/// Holds information on which the attached index uses with selected locale as its reference point.
	/// Many localizations can seek the data in the locales selected by the locale handle.
	/// </description>
	public partial class LocaleSelection : Handle {
		public Index index { get; private set; }
		public Locale selectedLocale { get; private set; }

		public void BuildFrom (Locale locale, Index index) {
			this.index = index;
			this.selectedLocale = locale;
		}

		/// <summary>
		/// Resets to default values so a failed selection leaves no index behind.
		/// </summary>
		protected override void Invalidate() {
			this.index = null;
			this.selectedLocale = new Locale();
		}
	}

	/// <summary>
	/// Translators handle.
	/// </summary>
	/// <description>
	/// Holds information on which translators that are derived from a given index and a selected locale.
	/// Many localizations can seek the data from the list of translators.
	/// </description>
	public partial class TranslatorHandle : Handle {
		public Index index { get; private set; }
		public Locale locale { get; private set; }

		public void BuildFrom (Index index, List<Translator> translators, Locale locale) {
			this.index = index;
			this.translators = translators;
			this.locale = locale;
		}

		/// <summary>
		/// Clears the shared list. Translators in it keep their own data.
		/// </summary>
		protected override void Invalidate() {
			index = null;
			locale = new Locale();
			if(translators != null)
				translators.Clear();
		}

		private List<Translator> translators;
	}

	public abstract class TranslatorLoader : MonoBehaviour {
		/// <summary>
		/// Only values ending in one of these, compared in lower case, are treated as image paths.
		/// </summary>
		public static readonly string[] IMAGE_EXTENSIONS = new[] { ".png", ".jpg", ".gif", ".dds" };
		public abstract Coroutine Load(SheetHandle sheet, out TranslatorHandle handle);
	}

	public class TranslatorWebLoader : TranslatorLoader {
		private void ClearTexture(Texture2D t) { Destroy(t); }

		public override Coroutine Load(SheetHandle sheet, out TranslatorHandle handle) {
			handle = new TranslatorHandle();
			return Coroutines.instance.StartCoroutine(LoadRoutine(sheet, handle));
		}

		/// <summary>
		/// Downloads every "$SHEET$" image relative to the index base location.
		/// </summary>
		private IEnumerator LoadRoutine(SheetHandle sheet, TranslatorHandle handle) {
			List<Translator> translators = new List<Translator>();

			foreach(var data in sheet.sheets) {
				string sheetName = data.sheetName;
				var images = new Dictionary<string, Texture2D>();

				foreach(var entry in data.dictionary) {
					bool canBePath = false;
					foreach(string ext in IMAGE_EXTENSIONS)
						if((entry.Value).ToLower().EndsWith(ext)) { canBePath = true; break; }
					if(canBePath) {
						string path = (entry.Value);
						// Only "$SHEET$/" paths are fetched. Any other image-like value is only
						// logged.
						if(path.StartsWith("$SHEET$")) {
							path = Path.Combine(sheet.index.baseLocation, path.Replace("$SHEET$/", ""));

							WWW request = new WWW(path);
							yield return request;

							if(string.IsNullOrEmpty(request.error) == false) {
								Debug.Log("Could not load data for sheet name \""+data.sheetName+"\" for name \""+sheet.locale.KeyName+"\"");
								// An error does not skip the line below, so a null or placeholder
								// texture is still stored.
								handle.SetError("Could not load data for sheet "+data.sheetName+" for "+sheet.locale.KeyName);
							}

							Texture2D tex = request.texture;
							request.Dispose();

							images[entry.Key] = tex;
						} else {
							Debug.Log("WARNING: Localization can not use external paths. Only in-server paths. '$SHEET$/path/to/file' will work. '"+path+"' won't.");
						}
					}
				}

				// Once one sheet fails, the handle is invalid and every later sheet is skipped as
				// well.
				if(handle.isValid == false) continue;
				// The dictionary is copied, so the translator does not share the sheet's instance.
				translators.Add(new Translator(sheetName, new Dictionary<string, string>(data.dictionary), images, sheet.locale, ClearTexture));
			}

			if(handle.isValid)
				handle.BuildFrom(sheet.index, translators, sheet.locale);
		}
	}

	public class TranslatorResourcesLoader : TranslatorLoader {
		private void ClearTexture(Texture2D t) { Resources.UnloadAsset(t); }

		public override Coroutine Load(SheetHandle sheet, out TranslatorHandle handle) {
			handle = new TranslatorHandle();
			return Coroutines.instance.StartCoroutine(LoadRoutine(sheet, handle));
		}
		
		/// <summary>
		/// Same flow as the web loader, but from Resources, which resolves paths without
		/// extensions.
		/// </summary>
		private IEnumerator LoadRoutine(SheetHandle sheet, TranslatorHandle handle) {
			List<Translator> translators = new List<Translator>();
			
			foreach(var data in sheet.sheets) {
				string sheetName = data.sheetName;
				var initialImages = new Dictionary<string, Texture2D>();

				foreach(var entry in data.dictionary) {
					bool canBePath = false;
					foreach(string ext in IMAGE_EXTENSIONS)
						if((entry.Value).ToLower().EndsWith(ext)) { canBePath = true; break; }
					if(canBePath) {
						
						string path = (entry.Value);
						if(path.StartsWith("$SHEET$")) {
							path = path.Replace("$SHEET$/", "");
							// Replace removes these strings anywhere in the path, not only at the
							// end. Upper-case extensions pass the check above but are not removed
							// here.
							path = path.Replace(".png", "");
							path = path.Replace(".jpg", "");
							path = path.Replace(".gif", "");
							path = path.Replace(".dds", "");
						
							// The locale-suffixed image is tried first, then the plain one.
							Texture2D tex = Resources.Load<Texture2D>(path+"_"+sheet.locale.KeyName);
							if(tex == null)
								tex = Resources.Load<Texture2D>(path);
							if(tex == null) {
								Debug.Log("Could not load data for sheet name \""+data.sheetName+"\" for name \""+sheet.locale.KeyName+"\"");
								handle.SetError("Could not load data for sheet "+data.sheetName+" for "+sheet.locale.KeyName);
							}

							initialImages[entry.Key] = tex;
						} else {
							Debug.Log("WARNING: Localization can not use external paths. Only in-server paths. '$SHEET$/path/to/file' will work. '"+path+"' won't.");
						}
					}
				}

				if(handle.isValid == false) continue;
				translators.Add(new Translator(sheetName, new Dictionary<string, string>(data.dictionary), initialImages, sheet.locale, ClearTexture));
			}

			if(handle.isValid)
				handle.BuildFrom(sheet.index, translators, sheet.locale);
			yield return null;
		}
	}

	public class UpdateTranslators : TranslationUpdater {
		public override Coroutine Load(TranslatorHandle translators) {
			return Coroutines.instance.StartCoroutine(LoadRoutine(translators));
		}

		private static IEnumerator LoadRoutine(TranslatorHandle translators) {
			while(Localization.currentIndex == null) yield return null;
			Localization.UpdateTranslators(translators.index, translators.translatorList);
		}
	}
}
