// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Event: during OnGUI the current event is a Repaint event (GUIRecorder decides clicks).
using System;

namespace UnityEngine
{
	public enum EventType
	{
		MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7,
		Layout = 8, DragUpdated = 9, DragPerform = 10, DragExited = 15, Ignore = 11, Used = 12, ValidateCommand = 13,
		ExecuteCommand = 14, ContextClick = 16, MouseEnterWindow = 20, MouseLeaveWindow = 21
	}

	[Flags]
	public enum EventModifiers { None = 0, Shift = 1, Control = 2, Alt = 4, Command = 8, Numeric = 16, CapsLock = 32, FunctionKey = 64 }

	public class Event
	{
		public EventType type;
		public EventType rawType => type;
		public Vector2 mousePosition;
		public Vector2 delta;
		public int button;
		public int clickCount;
		public EventModifiers modifiers;
		public KeyCode keyCode;
		public char character;
		public string commandName = "";
		public float pressure;

		public Event() { }
		public Event(Event other)
		{
			if (other == null) return;
			type = other.type; mousePosition = other.mousePosition; delta = other.delta; button = other.button; clickCount = other.clickCount;
			modifiers = other.modifiers; keyCode = other.keyCode; character = other.character; commandName = other.commandName;
		}

		public static Event current { get; set; }

		public bool shift { get => (modifiers & EventModifiers.Shift) != 0; set => Flag(EventModifiers.Shift, value); }
		public bool control { get => (modifiers & EventModifiers.Control) != 0; set => Flag(EventModifiers.Control, value); }
		public bool alt { get => (modifiers & EventModifiers.Alt) != 0; set => Flag(EventModifiers.Alt, value); }
		public bool command { get => (modifiers & EventModifiers.Command) != 0; set => Flag(EventModifiers.Command, value); }
		public bool capsLock { get => (modifiers & EventModifiers.CapsLock) != 0; set => Flag(EventModifiers.CapsLock, value); }
		public bool numeric { get => (modifiers & EventModifiers.Numeric) != 0; set => Flag(EventModifiers.Numeric, value); }
		public bool functionKey => (modifiers & EventModifiers.FunctionKey) != 0;
		void Flag(EventModifiers m, bool on) { modifiers = on ? modifiers | m : modifiers & ~m; }

		public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;
		public bool isMouse => type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseMove || type == EventType.MouseDrag;

		public void Use() { type = EventType.Used; }
		public EventType GetTypeForControl(int controlID) => type;

		public static Event KeyboardEvent(string key)
		{
			var e = new Event { type = EventType.KeyDown };
			string k = key ?? "";
			while (k.Length > 1 && "#^%&".IndexOf(k[0]) >= 0)
			{
				if (k[0] == '#') e.shift = true; else if (k[0] == '^') e.control = true; else if (k[0] == '&') e.alt = true; else e.command = true;
				k = k.Substring(1);
			}
			try { e.keyCode = Input.KeyFromName(k); } catch (ArgumentException) { e.keyCode = KeyCode.None; }
			if (k.Length == 1) e.character = k[0];
			return e;
		}
		public static int GetEventCount() => current != null ? 1 : 0;
		public static bool PopEvent(Event outEvent) => false;

		public override string ToString() => "Event:" + type;
	}
}
