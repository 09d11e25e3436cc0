using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary> 
/// The position and dimensions of all gui-elements to date.
/// This may seem out-of-vogue with a pure-class based unity3d framework. But when
/// you have a bunch of user-defined screen positions, it is easier to place them
/// in a container to keep an overview of what's going on. Wherever you initialize your
/// gui components, add the behaviours that control them to the appropriate rects. 
/// </summary>
public static class GUIMaster {
    /// <summary>
    /// Enum keys let rects from different enum types share one lookup. It starts null.
    /// </summary>
    static Dictionary<Enum, GUIRectangle> objectLookup = null;

    /// <summary> Add a GUIRectangle, this enables all scripts to request this GUIRectangle. </summary>
    public static void Add(Enum link, GUIRectangle o) {
        if(objectLookup == null)
            objectLookup = new Dictionary<Enum, GUIRectangle>();
        objectLookup[link] = o;
    }
}
