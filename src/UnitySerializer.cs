/*
 * Appends ints and doubles as raw bytes to a growing list, and reads them back in the order
 * written from a separately set array with a moving cursor; writing never changes what the
 * Deserialize calls read, and ByteArray returns a new copy.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class UnitySerializer
	{
	private List<byte> byteStream;
	private byte[] byteArray;

	private int index;
	
	private MemoryStream memoryStream;
	private BinaryFormatter binaryFormatter;

	public UnitySerializer()
	{
		byteStream = new List<byte>();
	}
	public UnitySerializer(byte[] ByteArray)
	{
		byteStream = new List<byte>();
		this.ByteArray = ByteArray;
	}
	/// <summary>
	/// Reads as what was serialized so far; set, it is the buffer the Deserialize calls read from the start.
	/// </summary>
	public byte[] ByteArray
	{
		get { return byteStream.ToArray(); }
		// Setting also rewinds the read cursor to 0, so reading restarts from the first value.
		set { byteArray = value; index = 0; }
	}

	/// <summary>
	/// Clears internal objects for reuse.
	/// </summary>
	public void Clear()
	{
		byteStream.Clear();
		byteArray = null;
		index = 0;
	}

	public void Serialize(double d)
	{
		byteStream.AddRange(BitConverter.GetBytes(d));
	}

	public double DeserializeDouble()
	{
		double d = BitConverter.ToDouble(byteArray, index);
		index += sizeof(double);
		return d;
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
		byteStream.AddRange(BitConverter.GetBytes(i));
	}

	public int DeserializeInt()
	{
		// Reads four bytes at the cursor in machine byte order; after an int then a double, index
		// moves 0, 4, 12.
		int i = BitConverter.ToInt32(byteArray, index);
		index += sizeof(int);
		return i;
	}
	
	public void Serialize(object obj)
	{	
	}
}
