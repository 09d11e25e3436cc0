// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Event: during OnGUI the current event is a Repaint event (GUIRecorder decides clicks).

namespace UnityEngine
{
	public enum EventType
	{
		MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7,
		Layout = 8, DragUpdated = 9, DragPerform = 10, DragExited = 15, Ignore = 11, Used = 12, ValidateCommand = 13,
		ExecuteCommand = 14, ContextClick = 16, MouseEnterWindow = 20, MouseLeaveWindow = 21
	}

	public class Event
	{
		public EventType type;
		public Vector2 mousePosition;
		public KeyCode keyCode;

		public Event() { }

		public static Event current { get; set; }

		public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;

		public override string ToString() => "Event:" + type;
	}
}
