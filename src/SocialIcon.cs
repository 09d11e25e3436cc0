/*
 * A static holder for a cached default icon texture.
 */
using UnityEngine;
 
public static class SocialIcon
{	
	static Texture2D _defaultIcon;
}
