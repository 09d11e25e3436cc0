/*
 * Immutable player profile with a numeric id, name, picture URL and picture texture, created only
 * within the class.
 */
using UnityEngine;

public class Person
{
    public readonly int id;
    public readonly string name;
    public readonly Texture2D picture;
    public readonly string pictureUrl;

    private Person(int id, string name, string pictureUrl)
    {
        this.id = id;
        this.name = name;
        this.pictureUrl = pictureUrl;
    }
}
