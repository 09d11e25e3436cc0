using System;

/// <summary>
/// Interface for an Event Dispatcher
/// </summary>
public interface IEventDispatcher {

	/// <summary>
	/// Subscribe the specified handler to T typed events.
	/// </summary>
	/// <param name='handler'>
	/// Handler action
	/// </param>
	/// <typeparam name='T'>
	/// Type handled by the action
	/// </typeparam>
	void Subscribe<T>(Action<T> handler);
	
	/// <summary>
	/// Unsubscribe the specified handler from T typed events.
	/// </summary>
	/// <param name='handler'>
	/// Handler to remove.
	/// </param>
	/// <typeparam name='T'>
	/// Type handled by the action
	/// </typeparam>
	void Unsubscribe<T>(Action<T> handler);
	
	/// <summary>
	/// Invoke all listeners of type T with the specified event object.
	/// </summary>
	/// <param name='eventObject'>
	/// The event object with shall be passed to all event listeners.
	/// </param>
	/// <typeparam name='T'>
	/// Type of the event.
	/// </typeparam>
	void Invoke<T>(T eventObject);
}
