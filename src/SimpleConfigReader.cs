using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;
using System.Text.RegularExpressions;


public class SimpleConfigReader {

    public class Data {
        Dictionary<string, object> dict;
        public readonly string text;

        public Data() {

        }

        public Data(string json) {
            text = json;
        }

    }

    Data _data;

    public Data data {
        get { return _data; }
        private set { _data = value; }
    }

    public static string directory = null;

    List<Regex> allowed = new List<Regex>();
    Dictionary<string, List<string>> entries = new Dictionary<string, List<string>>();

    public SimpleConfigReader() {
    }

    public SimpleConfigReader(string fileName) {
    }

    // A line is "KEY:VALUE"; the key pattern's outer brackets are the key's own.
    public void AddAllowed(string key, string value) {
        allowed.Add(new Regex("^(\\" + key.Substring(0, key.Length - 1) + "\\]):" + value + "$"));
    }

    public IEnumerator ParseConfigFile(string fileName) {
        yield return C_Read(fileName);
        foreach (string line in data.text.Split('\n'))
            foreach (Regex r in allowed) {
                Match m = r.Match(line.Trim());
                if (!m.Success) continue;
                if (!entries.ContainsKey(m.Groups[1].Value)) entries[m.Groups[1].Value] = new List<string>();
                entries[m.Groups[1].Value].Add(m.Groups[2].Value.Trim());
            }
    }

    public IEnumerable<string> this[string key] {
        get { return entries.ContainsKey(key) ? entries[key] : new List<string>(); }
    }

    IEnumerator C_Read(string fileName) {
        string address;

		#if (UNITY_ANDROID || UNITY_IOS) && !UNITY_EDITOR
        address = "jar:file://" + Application.dataPath + "!/assets/" + directory + fileName;
		#else
        address = "file://" + Application.dataPath + "/" + directory + fileName + ".txt";
		#endif
        WWW www = new WWW(address);
        while(!www.isDone)
            yield return null;

        data = new Data(www.text);
    }

    IEnumerator C_Busy(System.Action busyCallback) {
        busyCallback();
        yield break;
    }

}
