/*
 * Parses or builds a four-part version number (major.minor.build.revision) and throws
 * ArgumentOutOfRangeException for any other count of parts.
 */
using System;      // Converter<TInput, TOutput>
using UnityEngine;

public struct Version
{
private static char[] separators = new char[] { '.' };
private static Converter<string, int> intParser;

public readonly int major, minor, build, revision;

public Version(string versionString)
{
	// The parser delegate is made once and then shared by every later instance.
	if (intParser == null)
		intParser = delegate(string input) {
			return Int32.Parse(input);
		};
	// Int32.Parse throws FormatException on a non-numeric part, e.g. "1.2.x.4"; "1.2.3" parses but
	// then fails the count check.
	int[] split = Array.ConvertAll<string,int>(versionString.Split(separators),intParser);
	if (split.Length != 4)
	{
		throw new ArgumentOutOfRangeException("there must be 4 numbers in the form w.x.y.z");
	}
	else
	{
		major = split[0];
		minor = split[1];
		build = split[2];
		revision = split[3];
	}
}

public Version(params int[] version)
{
	if (version.Length != 4)
	{
		throw new ArgumentOutOfRangeException("there must be 4 numbers in the form w.x.y.z");
	}
	else
	{
		major = version[0];
		minor = version[1];
		build = version[2];
		revision = version[3];
	}
}

}
