/*
 * Test posting screen for Facebook and Twitter social objects, with a fixed score of 10 win
 * points.
 */
using UnityEngine;

public class TestSocialPostGUI : MonoBehaviour
{
    private const int SCORED_WIN_POINTS = 10;

    private ISocialObject facebook;
    private ISocialObject twitter;

    //Events

    void Start()
    {}

    void OnGUI()
    {}

    void DrawSocialObject(ISocialObject so)
    {}
}
