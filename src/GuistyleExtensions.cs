/*
 * Extension on GUIStyle that takes a texture and a callback; its body is empty.
 */
using System;
using UnityEngine;

public static class GuistyleExtensions
{
    public static void WithTexture(this GUIStyle style, Texture2D texture, Action<GUIStyle> action)
    {
    }
}
