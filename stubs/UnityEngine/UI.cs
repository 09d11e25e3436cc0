// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// The uGUI pieces the scripts touch: Canvas, UI.Button (onClick), UI.Text, UI.Image, UI.Slider (state only).
using System.Collections.Generic;
namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

	public class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }
		public Camera worldCamera { get; set; }
		public float scaleFactor { get; set; } = 1f;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public float planeDistance { get; set; } = 100f;
		public bool overrideSorting { get; set; }
		public bool pixelPerfect { get; set; }
		public bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { if (call != null) listeners.Add(call); }
		public void RemoveListener(UnityAction call) { listeners.Remove(call); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public int GetPersistentEventCount() => 0;
		public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
	}

	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { if (call != null) listeners.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public Material material { get; set; }
		public bool raycastTarget { get; set; } = true;
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
		public Font font { get; set; }
		public int fontSize { get; set; } = 14;
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public bool supportRichText { get; set; } = true;
	}

	public class Image : Graphic
	{
		public float fillAmount { get; set; } = 1f;
		public bool preserveAspect { get; set; }
	}

	public class Selectable : Behaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEngine.Events.UnityEvent { }
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	}

	public class Slider : Selectable
	{
		float v;
		public float minValue { get; set; }
		public float maxValue { get; set; } = 1f;
		public bool wholeNumbers { get; set; }
		public float value
		{
			get => v;
			set
			{
				float n = Mathf.Clamp(value, minValue, maxValue);
				if (wholeNumbers) n = Mathf.Round(n);
				if (n == v) return;
				v = n;
				onValueChanged.Invoke(v);
			}
		}
		public float normalizedValue { get => maxValue == minValue ? 0f : (v - minValue) / (maxValue - minValue); set => this.value = minValue + value * (maxValue - minValue); }
		public class SliderEvent : UnityEngine.Events.UnityEvent<float> { }
		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
	}
}
