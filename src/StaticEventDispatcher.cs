using System;

public class StaticEventDispatcher
{
    private static IEventDispatcher events = null;

    /// <summary>
    /// The one dispatcher behind the static calls, made on first use.
    /// </summary>
    private static IEventDispatcher Events
    {
        get
        {
            if (events == null)
                events = new EventDispatcher();
            return events;
        }
    }

    public static void Subscribe<T>(Action<T> handler)
    {
        Events.Subscribe(handler);
    }

    public static void Unsubscribe<T>(Action<T> handler)
    {
        Events.Unsubscribe(handler);
    }

    public static void Invoke<T>(T eventObject)
    {
        Events.Invoke(eventObject);
    }
}
