using System;
using UnityEngine;

/// <summary>
/// One game cartridge on the GameCartridgeShelf.
/// </summary>
[Serializable]
public class GameCartridgeSettings
{
	public string name;
	public GameObject prefab;
}
