using UnityEngine;
using System.Collections;
using System;
 
/// <summary>
/// The SwipeManager extracts data from the finger's motion.
/// It follows each finger from the moment it first touches the game surface
/// until the touch ends, and reports the same SwipeHandle for as long as
/// the touches come from the same finger.
/// </summary>
public class SwipeManager : MonoBehaviour {
    /// <summary>
    /// Handed out by SwipeManager for one finger from touch start to touch end; the same instance
    /// is passed to every onSwipeDetected call for that finger.
    /// </summary>
    public class SwipeHandle {
        public bool isComplete { get; private set; }
        public bool isMoving { get; private set; }

        Vector2 start;
        Vector2 last;
        /// <summary> The motion from the first touch to the latest, in fractions of the screen size. </summary>
        public Vector2 Swipe { get { return new Vector2( ( last.x - start.x ) / Screen.width, ( last.y - start.y ) / Screen.height ); } }
        
        internal void AddTouch( Vector2 v ) { // only called by SwipeManager when it gets a new touch
            if( !isMoving ) start = v;
            last = v;
            isMoving = true;
        }
        
        internal void Finish() { // only called by SwipeManager when it gets a complete swipe
            isComplete = true;
        }
    }
    
    /// <summary>
    /// Starts with an empty delegate, so raising it with no subscribers does nothing.
    /// </summary>
    public event Action<SwipeHandle> onSwipeDetected = delegate { };
    
    void Update() {
        for( int i=0; i<Input.touchCount; i++ ) {
            if( Input.GetTouch(i).phase == TouchPhase.Began ) {
                // Each new touch gets its own coroutine and handle, which stays tied to the finger
                // it started with, whatever index that finger's touch takes later.
                StartCoroutine( TrackSwipe( new SwipeHandle(), Input.GetTouch(i).fingerId ) );
            }
        }
    }
    
    /// <summary>
    /// Reports the swipe once per frame while the touch lasts, then once more with isComplete set.
    /// </summary>
    IEnumerator TrackSwipe( SwipeHandle swipe, int id ) {
        Touch t;
        do {
            t = Input.GetTouch( Array.FindIndex( Input.touches, touch => touch.fingerId == id ) );
            swipe.AddTouch( t.position );
            if( onSwipeDetected != null ) onSwipeDetected(swipe);
            yield return null;
            
        // for the duration of the touch
        } while( t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled );
        swipe.Finish();
        if( onSwipeDetected != null ) onSwipeDetected(swipe);
    }
}
