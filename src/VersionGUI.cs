/*
 * Holds a prefs key, font size, cached style and version string for a Draw method whose body is
 * empty.
 */
using UnityEngine;

public static class VersionGUI {
    const string VERSION_KEY = "version";
    const int FONT_SIZE = 10;
    static GUIStyle _style;

    static string _version;

    public static void Draw() {
    }
}
