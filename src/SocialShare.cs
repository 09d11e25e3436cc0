/*
 * Interface screen for sharing to social networks. It holds the styles and icons for a ranking
 * table and for the Twitter, Facebook and guest entries, and keeps one ISocialObject for each of
 * Facebook and Twitter. DrawSocialObject takes a social object together with the rectangles and
 * icon style for its panel, so one routine can draw either network.
 */
using UnityEngine;

public class SocialShare : InterfaceScreen {

    public GUIStyleAsset     objectiveTitleText;
    public GUIStyleAsset     rankingTable;
    public GUIStyleAsset     genericButton;
    public Texture2D         background;
    public GUIStyleAsset     tableText;
    public Texture2D         twitterIcon;
    public Texture2D         facebookIcon;
    public Texture2D         guestIcon;
    public GUIStyleAsset     descriptionText;
    public GUIStyleAsset     twitterIconStyle;
    public GUIStyleAsset     facebookIconStyle;
    public GUIStyleAsset     guestIconStyle;
    public GUIStyleAsset     tableTop;
    public GUIStyleAsset     tableBottom;

    private ISocialObject facebook;
    private ISocialObject twitter;

    protected override void Activate()
    {}

    protected override void Deactivate()
    {}

    void OnGUI()
    {}


    private void DrawSocialObject(ISocialObject so,
        Rect mainRectTop,
        Rect mainRectBottom,
        Rect buttonRect,
        Rect iconRect,
        Rect feedbackLabel,
        Rect labelText,
        GUIStyleAsset iconStyle)
    {}
}
