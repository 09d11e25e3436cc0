/*
 * Parses JSON text with Newtonsoft's token reader and rebuilds it as nested Hashtables, ArrayLists
 * and plain values.
 */
using System.Collections;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorviZa {
	/// <summary>
	/// Reads a JSON text into Hashtables (objects), ArrayLists (arrays) and plain values.
	/// </summary>
	public static class JSON {
		public static Hashtable Hash(string json) {
			// DateParseHandling.None keeps date-like strings as strings; Hash returns null when
			// the top-level value is not an object.
			var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None };
			return Convert(JToken.ReadFrom(reader)) as Hashtable;
		}

		static object Convert(JToken token) {
			if(token.Type == JTokenType.Object) {
				var hash = new Hashtable();
				foreach(JProperty property in ((JObject) token).Properties())
					hash[property.Name] = Convert(property.Value);
				return hash;
			}
			if(token.Type == JTokenType.Array) {
				var list = new ArrayList();
				foreach(JToken item in (JArray) token)
					list.Add(Convert(item));
				return list;
			}
			return ((JValue) token).Value;
		}
	}
}
