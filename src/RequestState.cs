/// <summary>
/// States of a request: idle, pending, paused, cancelled or done.
/// </summary>
public enum RequestState {
	IDLE, 
	PENDING, 
	PAUSED,
	CANCELLED,
	DONE,
}
