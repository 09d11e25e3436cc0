/*
 * Keeps one multicast delegate per event type, keyed by the exact type argument T, so a handler
 * for a base type does not hear events invoked as a derived type.
 */
using System;
using System.Collections.Generic;

public class EventDispatcher : IEventDispatcher
{
    private Dictionary<Type, Delegate> events = new Dictionary<Type, Delegate>();

    public void Subscribe<T>(Action<T> handler)
    {
        var key = typeof (T);

        Delegate del;

        events.TryGetValue(key, out del);
        
        if (del == null)
        {
            events[key] = handler;

            return;
        }

        // Combined handlers run in the order they subscribed.
        events[key] = (del as Action<T>) + handler;
    }

    public void Unsubscribe<T>(Action<T> handler)
    {
        var key = typeof(T);

        Delegate del;

        events.TryGetValue(key, out del);

        if (del == null)
            return;

        // Removing the last handler leaves null, which Invoke treats as having no subscribers.
        events[key] = (del as Action<T>) - handler;
    }

    public void Invoke<T>(T eventObject)
    {
        var key = typeof(T);

        Delegate del;

        events.TryGetValue(key, out del);

        if (del == null)
            return;

        var @delegate = del as Action<T>;

        if (@delegate == null)
            throw new Exception("Invalid event handler.");

        @delegate(eventObject);
    }
}
