/*
 * An interface screen that declares no members of its own.
 */
using UnityEngine;

public class MultiplayerResults : InterfaceScreen
{
}
