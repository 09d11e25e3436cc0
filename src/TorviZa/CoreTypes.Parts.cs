/*
 * Adds partial members to the localisation types: validity checks that need no recorded error and,
 * for most types, loaded data; read-only views of that data; index loading from Unity Resources;
 * and locale key names. Load hands back the Index at once and fills it inside a coroutine, so
 * callers wait on the returned Coroutine before reading isValid or locales.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TorviZa {
	public partial class Index {
		public override bool isValid { get { return hasError == false && localeData != null; } }

		/// <summary>
		/// The sheets of each locale the index names.
		/// </summary>
		public Dictionary<Locale,List<SheetLocation>> locales { get { return localeData; } }
	}

	public partial class IndexResourcesLoader {
		public override Coroutine Load(string location, out Index index) {
			index = new Index(baseLocation: location, type: Index.IndexType.resources);
			return Coroutines.instance.StartCoroutine(LoadRoutine(location, index));
		}

		/// <summary>
		/// Loads the index text synchronously, then records on the index either an error or the
		/// parsed table; the final yield makes this an iterator that ends one frame later.
		/// </summary>
		private static IEnumerator LoadRoutine(string location, Index index) {
			// Resources paths go without the extension.
			var textAsset = Resources.Load<TextAsset>(Path.ChangeExtension(location, null));
			if(textAsset == null)
				index.SetError("Could not load index "+location);
			else
				index.BuildFrom(JSON.Hash(textAsset.text));
			yield return null;
		}
	}

	public partial class SheetHandle {
		public override bool isValid { get { return hasError == false && sheetData != null; } }
		public List<Sheet> sheets { get { return sheetData; } }
	}

	public partial class LocaleSelection {
		public override bool isValid { get { return hasError == false && index != null; } }
	}

	public partial class TranslatorHandle {
		public override bool isValid { get { return hasError == false; } }
		public List<Translator> translatorList { get { return translators; } }
	}

	public partial struct Locale {
		/// <summary>
		/// The name of the locale in the index and in locale-suffixed file names: "English_USA".
		/// </summary>
		public string KeyName { get { return language + "_" + country; } }

		public static Locale FromKeyName(string keyName) {
			string[] parts = keyName.Split('_');
			// "English_USA" splits into the English language and the USA country; a name without
			// '_' gets Country.Unkown. An unknown part makes Enum.Parse throw ArgumentException,
			// and any third part is ignored.
			return new Locale((Language) Enum.Parse(typeof(Language), parts[0]), parts.Length > 1 ? (Country) Enum.Parse(typeof(Country), parts[1]) : Country.Unkown);
		}

		/// <summary>
		/// The language the system reports, unless a locale was set here.
		/// </summary>
		public static Locale osLocale {
			get {
				// Once the setter has run, its value is returned; until then each read rebuilds
				// the locale from Application.systemLanguage, whose enum name must match a
				// Language member (else Unkown), always with Country.Unkown.
				if(osLocaleWasSet) return _osLocale;
				Language language;
				if(Enum.TryParse(Application.systemLanguage.ToString(), out language) == false)
					language = Language.Unkown;
				return new Locale(language, Country.Unkown);
			}
			set {
				_osLocale = value;
				osLocaleWasSet = true;
			}
		}

		public override string ToString() { return KeyName; }
	}
}
