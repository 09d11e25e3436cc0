/*
 * A base for requests carried by a WWW: subclasses build the WWW and parse its text into T.
 */
using UnityEngine;

public abstract class WWWRequest<T> : Request<T> {

WWW request;
public string response { get; protected set; }

protected abstract WWW CreateRequest();

protected abstract T ParseResponse(string message);

protected WWWRequest() {

}

void Log(string text) {
}

}
