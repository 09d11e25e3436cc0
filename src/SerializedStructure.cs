/*
 * Serializes an object with BinaryFormatter into the bytes array, and Set replaces it. The object
 * graph must be serializable, or Serialize throws.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

[Serializable]
public class SerializedStructure
{
    public Byte[] bytes;

    public SerializedStructure(object o)
    {
        Set(o);
    }

    public void Set(object o)
    {
        MemoryStream ms = new MemoryStream();
        BinaryFormatter bf = new BinaryFormatter();
        bf.Serialize(ms, o);
        this.bytes = ms.ToArray();
        ms.Dispose();
    }
}
