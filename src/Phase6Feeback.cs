/*
 * Component referencing Phase6Gameplay that keeps a thumb and helper texture, a showGui flag and a
 * swipe handle. It has an OnSwipeDetected handler taking a SwipeHandle.
 */
using UnityEngine;

public class Phase6Feeback : MonoBehaviour
{
    private Phase6Gameplay phase6Gameplay;
    
    public Texture2D gameThumb;
    
    public Texture2D helperTexture;
    
    private bool showGui;
    
    private SwipeManager.SwipeHandle swipe;

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    private void OnGUI()
    {
    }

    private void OnSwipeDetected(SwipeManager.SwipeHandle swipe)
    {
    }
}
