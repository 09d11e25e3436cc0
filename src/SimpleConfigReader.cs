using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;


public class SimpleConfigReader {

    public class Data {
        Dictionary<string, object> dict;

        public Data() {

        }

        public Data(string json) {
        }

    }

    Data _data;

    public Data data {
        get { return _data; }
        private set { _data = value; }
    }

    public static string directory = null;

    public SimpleConfigReader(string fileName) {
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
