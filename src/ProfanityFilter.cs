/*
 * Profanity filter that keeps compiled regular-expression patterns and a status that starts at
 * Loading. The l33t character map is static, so every filter instance shares it.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class ProfanityFilter
{
    private const string PATH = "profanity.txt";

    private static Dictionary<char, char> l33tDictionary = null;

    private Regex[] badPatterns;
    private Status _status;

    public enum Status
    {
        Loading,
        Ready,
        Error
    }

    public ProfanityFilter()
    {
        status = Status.Loading;
    }

    public Status status
    {
        get { return _status; }
        private set { _status = value; }
    }

    private void ParseFilter(string json)
    {
    }
}
