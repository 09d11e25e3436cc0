using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

/// <summary>
/// Writes values into a byte buffer, one Serialize overload per supported type.
/// </summary>
public class UnitySerializer
	{
	private List<byte> byteStream;
	private byte[] byteArray;

	private int index;
	
	private MemoryStream memoryStream;
	private BinaryFormatter binaryFormatter;

	public UnitySerializer()
	{
	}
	public UnitySerializer(byte[] ByteArray)
	{
	}
	public byte[] ByteArray
	{
		set { }
	}

	/// <summary>
	/// Clears internal objects for reuse.
	/// </summary>
	public void Clear()
	{
	}

	public void Serialize(double d)
	{
	}
	
	public void Serialize(bool b)
	{
	}
	
	public void Serialize(Vector2 v)
	{	
	}
	
	public void Serialize(Vector3 v)
	{
	}
	
	public void Serialize(Type t)
	{
	}

	public void Serialize(string s)
	{
	}
	
	public void Serialize(byte[] b)
	{
	}
	
	public void Serialize(Quaternion q)
	{
	}
	
	public void Serialize(float f)
	{		
	}
	
	public void Serialize(int i)
	{
	}
	
	public void Serialize(object obj)
	{	
	}
}
