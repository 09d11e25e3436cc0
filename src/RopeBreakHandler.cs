/*
 * Callback signature that takes two Transform lists, rope1 and rope2.
 */
using System.Collections.Generic;
using UnityEngine;
public delegate void RopeBreakHandler(List<Transform> rope1,List<Transform> rope2) ;
