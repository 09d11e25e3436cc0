/*
 * Lets a game object act as an IEventDispatcher by passing each call to its own EventDispatcher,
 * so subscriptions belong to this component.
 */
using System;
using UnityEngine;

public class EventComponent : MonoBehaviour, IEventDispatcher
{
    private IEventDispatcher events = new EventDispatcher();
    
    public void Subscribe<T>(Action<T> handler)
    {
        events.Subscribe(handler);
    }

    public void Unsubscribe<T>(Action<T> handler)
    {
        events.Unsubscribe(handler);
    }

    public void Invoke<T>(T eventObject)
    {
        events.Invoke<T>(eventObject);
    }
}
