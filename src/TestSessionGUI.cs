/*
 * Test behaviour with OnGUI hooks to draw a person's info and game data.
 */
using UnityEngine;

public class TestSessionGUI : MonoBehaviour
{
    //Events

    void Start()
    {}

    void OnGUI()
    {}

    //Methods

    void DrawPersonInfo(Person person)
    {}

    void DrawGameDataInfo(GameData data)
    {}
}
