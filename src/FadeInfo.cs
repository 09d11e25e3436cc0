/*
 * Bundles a fade's target value and duration with an easing curve chosen by constructor: a default
 * curve, one of four named kinds, or a caller's function.
 */
using UnityEngine;

public struct FadeInfo {
        public float targetValue;
        public float duration;
        /// <summary>
        /// Each curve takes four floats, and the fourth divides the first. When the third is zero,
        /// every curve returns just first divided by fourth, the plain fraction of time elapsed.
        /// </summary>
        private System.Func<float, float, float, float, float> easing;

        public FadeInfo(
                float targetValue,
                float duration
        ) {
                this.targetValue = targetValue;
                this.duration = duration;
                // Without an easing kind, the curve is the same one EaseIn uses below.
                this.easing = ((t, b, c, d) => c == 0 ? t / d : ((((t /= d / 2) < 1) ? ((c / 2f) * t * t * t * t) : (-c / 2f * ((t -= 2) * t * t * t - 2))) + b));
        }

        public FadeInfo(
                float targetValue,
                float duration,
                EasingType easingType
        ) {
                this.targetValue = targetValue;
                this.duration = duration;
                switch (easingType) {
                        // An unknown kind falls through to Linear.
                        default:
                        case EasingType.Linear:
                                // Time 1 of 4 with a change of 10 from 0 gives 10*1/4 + 0 = 2.5.
                                this.easing = ((t, b, c, d) => c == 0 ? t / d : ((c * t / d + b)));
                                break;

                        case EasingType.EaseIn:
                                // Splits the time into halves. With duration 4 and time 1, the
                                // time becomes 0.5, which is under 1, so the result is change/2 *
                                // 0.5^4 + start.
                                this.easing = ((t, b, c, d) => c == 0 ? t / d : ((((t /= d / 2) < 1) ? ((c / 2f) * t * t * t * t) : (-c / 2f * ((t -= 2) * t * t * t - 2))) + b));
                                break;

                        case EasingType.EaseOut:
                                this.easing = ((t, b, c, d) => c == 0 ? t / d : ((((t /= d / 2) < 1) ? ((c / 2f) * t * t * t * t * t) : (c / 2f * ((t -= 2) * t * t * t * t + 2))) + b));
                                break;

                        case EasingType.EaseInOut:
                                // Reaches start + change at the end, since 1 - cos(π/2) = 1.
                                this.easing = ((t, b, c, d) => c == 0 ? t / d : ((c * (1f - Mathf.Cos(t / d * (Mathf.PI / 2f))) + b)));
                                break;
                }
        }

        public FadeInfo(
                float targetValue,
                float duration,
                EasingFunction easing
        ) {
                this.targetValue = targetValue;
                this.duration = duration;
                this.easing = easing;
        }
}
