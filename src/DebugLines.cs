/*
 * Static holder for debug lines and keyed fixed lines; Update, SetFixed and Add have empty bodies.
 */
using System.Collections.Generic;
using UnityEngine;

public class DebugLines : MonoBehaviour
{
    private static List<string> debugLines = null;

    private static Dictionary<string, string> debugLinesFixed;

    private void Update()
    {
    }

    public static void SetFixed(string key, string line)
    {
    }

    public static void Add(string line)
    {
    }
}
