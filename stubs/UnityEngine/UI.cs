// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// The uGUI pieces the scripts touch: Canvas, UI.Button (onClick), UI.Text, UI.Slider (state only).
using System.Collections.Generic;
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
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
		public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
	}

	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent<T0>
	{
		/// <summary>
		/// This class has no AddListener, so the list stays empty and Invoke calls nothing; in
		/// Unity, listeners can be added to onValueChanged.
		/// </summary>
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Selectable : Behaviour
	{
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
		public class SliderEvent : UnityEngine.Events.UnityEvent<float> { }
		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
	}
}
