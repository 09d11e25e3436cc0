using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class GUIStyleDefinition {
	public string identifier;
	public GUIStyle GUIstyle;
}

public class GUIStyles : MonoBehaviour {

    public List<GUIStyleDefinition> styleDefinitions;

    public GUIStyle defaultStyle;

    public bool sort = false;

    /// <summary>
    /// The style of that identifier as an asset; null when none has it.
    /// </summary>
    public GUIStyleAsset GetStyle(string identifier) {
        GUIStyleDefinition definition = styleDefinitions.Find(d => d.identifier == identifier);
        if (definition == null) return null;
        GUIStyleAsset asset = ScriptableObject.CreateInstance<GUIStyleAsset>();
        asset.guiStyle = definition.GUIstyle;
        return asset;
    }

	#if UNITY_EDITOR

    static System.Comparison<GUIStyleDefinition> sortStylesDelegate;

	void OnDrawGizmosSelected () {

        if(sort) {

            if(sortStylesDelegate == null) {

                sortStylesDelegate = delegate(GUIStyleDefinition x, GUIStyleDefinition y) {

                    if(x.identifier == null && y.identifier == null) {

                        return 0;

                    } else if(x.identifier == null) {

                        return -1;

                    } else if(y.identifier == null) {

                        return 1;

                    } else {


                        return x.identifier.ToLower().CompareTo(y.identifier.ToLower());

                    }

                };

            }

            
            styleDefinitions.Sort(sortStylesDelegate);

        }

		GUISkin skin = ScriptableObject.CreateInstance<GUISkin>();

		List<string> usedIdentifiers = new List<string>();
		List<GUIStyle> styles = new List<GUIStyle>();

		foreach (GUIStyleDefinition d in styleDefinitions) {

			if (string.IsNullOrEmpty(d.identifier)) {
				continue;
			}

			if (usedIdentifiers.Contains(d.identifier)) {
				Debug.LogWarning("Style id '" + d.identifier + "' is used multiple times!");
				continue;
			}

			usedIdentifiers.Add(d.identifier);
			if (d.GUIstyle != null) {
				d.GUIstyle.name = d.identifier;
				styles.Add(d.GUIstyle);
			}
		}

		if (defaultStyle != null) {
			defaultStyle.name = "default";
			styles.Add(defaultStyle);
		}

		skin.customStyles = styles.ToArray();

		if (UnityEditor.AssetDatabase.GetAssetPath(skin) == "") {
			UnityEditor.AssetDatabase.CreateAsset(skin, "Assets/_ZendazaContent/Prefabs/Resources/GUIStyles.asset");
		}

		UnityEditor.AssetDatabase.SaveAssets();
	}
	#endif
}
