/*
 * A mission screen that adds nothing to BaseMissionInterfaceScreen's defaults.
 */
using UnityEngine;
using Spaghetti;

public class FlyToDebris : BaseMissionInterfaceScreen
{
}
