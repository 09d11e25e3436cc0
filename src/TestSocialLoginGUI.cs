/*
 * Test login screen holding Facebook and Twitter social objects, a session loader and the next
 * screen to show. It has enable, disable and session-obtained hooks.
 */
using UnityEngine;

public class TestSocialLoginGUI : MonoBehaviour
{
    public MonoBehaviour nextScreen;
    private ISocialObject facebook;
    private ISocialObject twitter;
    private ISessionLoader loader;

    //Events

    void Start()
    {}

    void OnEnable()
    {}

    void OnDisable()
    {}

    void OnSessionObtained(Session session)
    {}


    //Methods

    void OnGUI()
    {}

    void DrawGuestLogin()
    {}

    void DrawSocialObject(ISocialObject so)
    {}
}
