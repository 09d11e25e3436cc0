using System;

public class StaticEventDispatcher
{
    private static IEventDispatcher events = null;

    public static void Subscribe<T>(Action<T> handler)
    {
        
    }

    public static void Unsubscribe<T>(Action<T> handler)
    {

    }

    public static void Invoke<T>(T eventObject)
    {

    }
}
