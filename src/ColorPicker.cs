/*
 * A colour picker built from SubSelectors. Each SubSelector covers one or two of hue, saturation,
 * brightness and alpha, and holds a texture that DebugLayoutGenerator makes and later refills.
 * Setting hsba or color on the picker converts the colour and moves the selection point of every
 * selector in order. UpdateColor refills a selector's texture for a new colour, and Clear destroys
 * the textures.
 */
using UnityEngine;
using System.Collections.Generic;

public class ColorPicker {

    public enum ColorType {
        hue,
        saturation,
        brightness,
        alpha,
        none
    }

    public class SubSelector {
        List<ColorType> types;

        /// <summary>
        /// area starts as the given rect. SetToColor and currentSelection overwrite its x and y
        /// with the selection point, in the texture's pixel units.
        /// </summary>
        Texture2D slide;
        Rect area;
        public Texture2D texture {
            get {
                return slide;
            }
            private set {
                slide = value;
            }
        }
        /// <summary>
        /// Only x and y are used; z is ignored. There is no getter.
        /// </summary>
        public Vector3 currentSelection {
            set {
                area.x = value.x;
                area.y = value.y;
            }
        }
        public Rect rect {
            set {
                area = value;
            }
        }
        /// <summary>
        /// On ColorType.none the constructor returns early and leaves types and texture null. Later
        /// calls that loop over types then have no list to read.
        /// </summary>
        public SubSelector(Rect r, ColorType a) {
            switch(a) {
                case ColorType.none:
                    Debug.LogError("Not a valid color-type-assignment");
                    return;
            }

            // The single-type texture is sized from the rect, and area keeps the whole rect.
            texture = DebugLayoutGenerator.GenerateTexture(r, a);
            area = r;

            types = new List<ColorType>();
            types.Add(a);
        }
        public SubSelector(Rect r, ColorType a, ColorType b) {
            switch(a) {
                case ColorType.none:
                    Debug.LogError("Not a valid color-type-assignment");
                    return;
            }

            switch(b) {
                case ColorType.none:
                    Debug.LogError("Not a valid color-type-assignment");
                    return;
            }

            // Only hue with saturation or brightness, and saturation with brightness in either
            // order, produce a texture. Brightness+saturation is passed swapped so saturation
            // always comes first. Any other pair, including alpha, leaves the texture null but
            // still records both types.
            switch(a) {
                case ColorType.hue:
                    if(b == ColorType.saturation || b == ColorType.brightness) {
                        texture = DebugLayoutGenerator.GenerateTexture(r, a, b);
                    }
                    break;
                case ColorType.saturation:
                    if(b == ColorType.brightness) {
                        texture = DebugLayoutGenerator.GenerateTexture(r, a, b);
                    }
                    break;
                case ColorType.brightness:
                    if(b == ColorType.saturation) {
                        texture = DebugLayoutGenerator.GenerateTexture(r, b, a);
                    }
                    break;
            }

            area = r;

            types = new List<ColorType>();
            types.Add(a);
            types.Add(b);
        }
        /// <summary>
        /// The constructors without a rect leave area as a zero rect until rect or currentSelection
        /// sets it.
        /// </summary>
        public SubSelector(ColorType a) {
            switch(a) {
                case ColorType.none:
                    Debug.LogError("Not a valid color-type-assignment");
                    return;
            }

            texture = DebugLayoutGenerator.GenerateTexture(a);

            types = new List<ColorType>();
            types.Add(a);
        }

        public SubSelector(ColorType a, ColorType b) {
            switch(a) {
                case ColorType.none:
                    Debug.LogError("Not a valid color-type-assignment");
                    return;
            }

            switch(b) {
                case ColorType.none:
                    Debug.LogError("Not a valid color-type-assignment");
                    return;
            }

            // The pairing rules match the rect constructor: only hue with saturation or
            // brightness, and saturation with brightness, produce a texture, with saturation
            // passed first.
            switch(a) {
                case ColorType.hue:
                    if(b == ColorType.saturation || b == ColorType.brightness) {
                        texture = DebugLayoutGenerator.GenerateTexture(a, b);
                    }
                    break;
                case ColorType.saturation:
                    if(b == ColorType.brightness) {
                        texture = DebugLayoutGenerator.GenerateTexture(a, b);
                    }
                    break;
                case ColorType.brightness:
                    if(b == ColorType.saturation) {
                        texture = DebugLayoutGenerator.GenerateTexture(b, a);
                    }
                    break;
            }

            types = new List<ColorType>();
            types.Add(a);
            types.Add(b);
        }

        /// <summary>
        /// The Color is converted once to HSBAColor, then placed by the HSBA overload.
        /// </summary>
        internal void SetToColor(Color c) {
            HSBAColor hsba = new HSBAColor(c);
            SetToColor(hsba);
        }

        /// <summary>
        /// Each channel moves the selection along its own axis of the texture: the first (the lower
        /// of hue, saturation, brightness) along x, the second along y. For (hue, saturation), s = 0.5
        /// on a 256-high texture gives y = 128. A texture must exist for slide.width.
        /// </summary>
        internal void SetToColor(HSBAColor c) {

            foreach(ColorType t in types) {
                float v = 0f;
                switch(t) {
                    case ColorType.hue:
                        v = c.h;
                        break;
                    case ColorType.saturation:
                        v = c.s;
                        break;
                    case ColorType.brightness:
                        v = c.b;
                        break;
                    case ColorType.alpha:
                        v = c.a;
                        break;
                }
                // With one type, t never exceeds itself, so a single-channel selector always moves
                // along x. With a pair, only the later enum value (hue < saturation < brightness <
                // alpha) sets y.
                if(t > types[0] || t > types[types.Count - 1])
                    area.y = v * slide.height;
                else
                    area.x = v * slide.width;
            }

        }

        /// <summary>
        /// hsba is built once from c, and the same value is passed by ref to each generator call in
        /// turn. Each of the four channels refills the existing slide texture; other values do
        /// nothing.
        /// </summary>
        public void UpdateColor(Color c) {
            HSBAColor hsba = new HSBAColor(c);
            foreach(ColorType t in types) {
                switch(t) {
                    case ColorType.hue:
                        DebugLayoutGenerator.GenerateTexture(slide, t, ref hsba);
                        break;
                    case ColorType.saturation:
                        DebugLayoutGenerator.GenerateTexture(slide, t, ref hsba);
                        break;
                    case ColorType.brightness:
                        DebugLayoutGenerator.GenerateTexture(slide, t, ref hsba);
                        break;
                    case ColorType.alpha:
                        DebugLayoutGenerator.GenerateTexture(slide, t, ref hsba);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// readonly fixes only the list reference. Selectors can still be added to or removed from the
    /// list.
    /// </summary>
    public readonly List<SubSelector> selectors;

    public ColorPicker() {
        selectors = new List<SubSelector>();
    }

    /// <summary>
    /// No selectors are added, so the hsba assignment here moves nothing until selectors are put in
    /// the list.
    /// </summary>
    public ColorPicker(Color c) {
        selectors = new List<SubSelector>();

        hsba = new HSBAColor(c);
    }

    /// <summary>
    /// Selectors are stored in argument order, and the colour is applied to them at once, so each
    /// starts at c.
    /// </summary>
    public ColorPicker(Color c, SubSelector subSelectorA, SubSelector subSelectorB) {
        selectors = new List<SubSelector>();

        selectors.Add(subSelectorA);
        selectors.Add(subSelectorB);

        hsba = new HSBAColor(c);
    }

    public ColorPicker(Color c, SubSelector subSelectorA, SubSelector subSelectorB, SubSelector subSelectorC) {
        selectors = new List<SubSelector>();

        selectors.Add(subSelectorA);
        selectors.Add(subSelectorB);
        selectors.Add(subSelectorC);

        hsba = new HSBAColor(c);
    }

    /// <summary>
    /// There is a setter only: the picker keeps no colour of its own and just forwards it to each
    /// selector.
    /// </summary>
    public HSBAColor hsba {
        set {
            for(int i = 0; i < selectors.Count; i++) {
                selectors[i].SetToColor(value);
            }
        }
    }

    public Color color {
        set {
            for(int i = 0; i < selectors.Count; i++) {
                selectors[i].SetToColor(value);
            }
        }
    }

    /// <summary>
    /// Clear destroys each selector's texture but leaves the selectors in the list, still pointing
    /// at the destroyed textures.
    /// </summary>
    public void Clear() {
        for(int i = 0; i < selectors.Count; i++) {
            GameObject.Destroy(selectors[i].texture);
        }
    }
}
