/*
 * User profile from a social network. The string id, name and picture URL are fixed at
 * construction, and the picture texture is read-only to callers and set only inside the class.
 */
using UnityEngine;

public class SocialUser
{
    public readonly string id;
    public readonly string name;
    public readonly string pictureUrl;

    private Texture2D _picture;

    public SocialUser(string id, string name, string pictureUrl)
    {
        this.id = id;
        this.name = name;
        this.pictureUrl = pictureUrl;
    }

    public Texture2D picture
    {
        get { return _picture; }
        private set { _picture = value; }
    }

    private void DownloadPicture(Texture2D tex)
    {}
}
