using UnityEngine;

/// <summary> This class functions as a template to provide different positioning strategies. </summary>
[System.Serializable]
public class AspectDefinition {
	/// <summary> how to anchor, including pivot point </summary>
	public AnchorSettings anchor;
	/// <summary> how to scale this gameobject </summary>
	public AspectSettings aspect;
	public bool scaleWithDPI;

	/// <summary> Create an empty aspect. </summary>
	public AspectDefinition() { }

	/// <summary> Create an aspect with supplied settings. </summary>
	public AspectDefinition(AspectDefinition.AnchorSettings anchor, AspectDefinition.AspectSettings aspect, bool scale) {
		// Stores the passed settings by reference. Only the copy constructor duplicates them.
		this.anchor = anchor;
		this.aspect = aspect;
		this.scaleWithDPI = scale;
	}

	/// <summary> Deep copy an instance's aspect definitions </summary>
	public AspectDefinition(AspectDefinition def) {
		// Needs non-null anchor and aspect on def, or this throws.
		anchor = new AnchorSettings(def.anchor.anchorType, def.anchor.anchorPoint);
		aspect = new AspectSettings(def.aspect.aspectType, def.aspect.scalePercentage, def.aspect.dpiFactor);
		scaleWithDPI = def.scaleWithDPI;
	}

	/// <summary>
	/// Current anchor settings
	/// </summary>
	[System.Serializable]
	public class AnchorSettings {
		public PivotType anchorType;
		/// <summary> Create empty settings </summary>
		public AnchorSettings() { }
		/// <summary> Create identical anchor settings </summary>
		public AnchorSettings(PivotType type, Vector2 point) {
			anchorType = type;
			// anchorPoint ignores writes and always reads Vector2.zero, so copies get zero as
			// well.
			anchorPoint = point;
		}

		/// <summary> Set the anchor point </summary>
		public Vector2 anchorPoint {
			get { return Vector2.zero; }
			set { }
		}
	}

	public enum PivotType {
		fixedAlign,
		freeAlign
	};

	/// <summary>
	/// Current aspect settings.
	/// </summary>
	[System.Serializable]
	public class AspectSettings {
		public AspectType aspectType;
		public float scalePercentage;
		/// <summary>
		/// Hidden in the inspector but still serialized and copied.
		/// </summary>
		[HideInInspector]
		public float dpiFactor;

		/// <summary> Create generic aspect settings. </summary>
		public AspectSettings() { }

		/// <summary> Create identical aspect settings </summary>
		public AspectSettings(AspectType type, float perc, float dpiFactor) {
			aspectType = type;
			scalePercentage = perc;
			this.dpiFactor = dpiFactor;
		}
	}

	public enum AspectType {
		scaleWithResolution,
		keepPixelSize,
		scaleHeight,
		scaleWidth,
		scaleHeightOnly,
		scaleWidthOnly,
		scaleSmart
	};
}
