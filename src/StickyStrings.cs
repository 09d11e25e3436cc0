/*
 * A static class holding two string-to-string dictionaries, both null until assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public static class StickyStrings {
	static Dictionary<string,string> upperCaseStrings, lowerCaseStrings = null;
}
