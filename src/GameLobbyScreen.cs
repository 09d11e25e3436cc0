/*
 * Draws a lobby screen on every OnGUI call. It shows a background, an objective title and
 * description, and five ranking rows made of bars, check marks, a user icon in a photo frame, a
 * name and a time. Under them it draws the player's oxygen as a counter and a bar. Nearly all
 * content is fixed text or fixed layout. Only the second row's name and the oxygen figures come
 * from live objects: User.Instance and the scene's Oxygen.
 */
using UnityEngine;

public class GameLobbyScreen : MonoBehaviour {
	public GUIStyleAsset objectiveTitleText;
	public GUIStyleAsset objectiveDescText;
	public GUIStyleAsset rankingTable;
	
	public Texture2D rankingBarEmpty;
	public Texture2D doneCheck;
	public GUIStyleAsset rankingPlayerHighlightBackground;
	public GUIStyleAsset genericButton;
	
	public Texture2D background;
	public Texture2D rankingSeparator;
	public Texture2D photoFrame;
	public GUIStyleAsset tableText;
	
	public Texture2D overlay;
	public Texture2D rankingBarFull;
	public GUIStyleAsset rankingTitle;
	Texture2D defaultUserIcon = null;
	
	public GUIStyleAsset counterText;
	
	void Awake()
	{
        // The icon is loaded once, and every ranking row draws this same image under the photo
        // frame.
        defaultUserIcon = (Texture2D)Resources.Load("Images/user_icon");
	}
	
	void OnGUI()
	{
        // draw boxes
        GUI.DrawTexture(GUIHelper.GridRect(0, 0, 5, .97f), background);
        GUI.DrawTexture(GUIHelper.GridRect(0, 4.47f, 5, .53f), overlay);
        GUI.DrawTexture(GUIHelper.GridRect(0, 0.07f, 5, 0.78f), rankingSeparator);


        // The objective title and description are literal strings, not localization keys, unlike
        // the labels further down.
        GUI.Label(GUIHelper.GridRect(0.11f, 1, 5, .5f), "La Dingdoo Ding Ding Highway", objectiveTitleText.GetGUIStyle());
        GUI.Label(GUIHelper.GridRect(0.11f, 1.5f, 5, 0.75f), "Collect 100% of the debris as quickly as possible", objectiveDescText.GetGUIStyle());

		// This is the first ranking row. Every row opens a group with the rankingTable style and
		// registers the same three column rects built from GridSize. It then fills tables for the
		// bar, the player and the time. Each BeginGroup and BeginTable is closed by its matching
		// End call before the next one opens.
		GUIHelper.BeginGroup(GUIHelper.GridRect(0.11f, 2.8f, 5, 5), rankingTable.GetGUIStyle() );
			GUIHelper.AddRect(new Rect(45, 2, GUIHelper.GridSize.x * 0.6f - 20, 20));
			GUIHelper.AddRect(new Rect(GUIHelper.GridSize.x * 0.6f - 10, 2, GUIHelper.GridSize.x * 0.43f - 20, 20));
			GUIHelper.AddRect(new Rect(0.95f * GUIHelper.GridSize.x - 20, 2, GUIHelper.GridSize.x * 0.06f, 20));
			GUIHelper.BeginTable(0, 30, 0, 0);
				// The empty bar and check mark are drawn at 40% alpha. GUI.color is set back to
				// white before the full bar so the later drawing is not left faded.
				GUI.color = new Color(1f, 1f, 1f, .4f);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), rankingBarEmpty);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), doneCheck );
				GUI.color = Color.white;
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), rankingBarFull);
			GUIHelper.EndTable();
			GUIHelper.BeginTable(50, 30, 2, 2);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), defaultUserIcon);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), photoFrame);
				GUI.Label(GUIHelper.GridRect(1.2f, 0, 3.5f, 1), "1: Sam Sample", tableText.GetGUIStyle());
			GUIHelper.EndTable();
			GUIHelper.BeginTable(10, 10, 0, 0);
				// The time is drawn as two fixed labels, here 23 and 00.
				GUI.Label(GUIHelper.GridRect(0, 0, 1, 1), "23", tableText.GetGUIStyle());
				GUI.Label(GUIHelper.GridRect(1, 0, 1, 1), "00", tableText.GetGUIStyle());
			GUIHelper.EndTable();
		GUIHelper.EndGroup();
        
		// The second row is the local player. A highlight label spans the row behind its bar, and
		// its name comes from User.Instance.DisplayName.
		GUIHelper.BeginGroup(GUIHelper.GridRect(0.11f, 4.57f, 5, 5), rankingTable.GetGUIStyle() );
			GUIHelper.AddRect(new Rect(45, 2, GUIHelper.GridSize.x * 0.6f - 20, 20));
			GUIHelper.AddRect(new Rect(GUIHelper.GridSize.x * 0.6f - 10, 2, GUIHelper.GridSize.x * 0.43f - 20, 20));
			GUIHelper.AddRect(new Rect(0.95f * GUIHelper.GridSize.x - 20, 2, GUIHelper.GridSize.x * 0.06f, 20));
			GUIHelper.BeginTable(0, 30, 0, 0);
                GUI.Label(GUIHelper.GridRect(0, 0, GUIHelper.GridSize.x, 20), "", rankingPlayerHighlightBackground.GetGUIStyle());
				GUI.color = new Color(1f, 1f, 1f, .4f);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), rankingBarEmpty);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), doneCheck );
				GUI.color = Color.white;
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), rankingBarFull);
			GUIHelper.EndTable();
			GUIHelper.BeginTable(50, 30, 2, 2);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), defaultUserIcon);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), photoFrame);
				GUI.Label(GUIHelper.GridRect(1.2f, 0, 3.5f, 1), "2: " + User.Instance.DisplayName, tableText.GetGUIStyle());
			GUIHelper.EndTable();
			GUIHelper.BeginTable(10, 10, 0, 0);
				GUI.Label(GUIHelper.GridRect(0, 0, 1, 1), "25", tableText.GetGUIStyle());
				GUI.Label(GUIHelper.GridRect(1, 0, 1, 1), "00", tableText.GetGUIStyle());
			GUIHelper.EndTable();
		GUIHelper.EndGroup();
        
		// The third and fourth rows repeat the first row's layout with other fixed names and
		// times.
		GUIHelper.BeginGroup(GUIHelper.GridRect(0.11f, 6.3f, 5, 5), rankingTable.GetGUIStyle() );
			GUIHelper.AddRect(new Rect(45, 2, GUIHelper.GridSize.x * 0.6f - 20, 20));
			GUIHelper.AddRect(new Rect(GUIHelper.GridSize.x * 0.6f - 10, 2, GUIHelper.GridSize.x * 0.43f - 20, 20));
			GUIHelper.AddRect(new Rect(0.95f * GUIHelper.GridSize.x - 20, 2, GUIHelper.GridSize.x * 0.06f, 20));
			GUIHelper.BeginTable(0, 30, 0, 0);
				GUI.color = new Color(1f, 1f, 1f, .4f);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), rankingBarEmpty);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), doneCheck );
				GUI.color = Color.white;
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), rankingBarFull);
			GUIHelper.EndTable();
			GUIHelper.BeginTable(50, 30, 2, 2);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), defaultUserIcon);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), photoFrame);
				GUI.Label(GUIHelper.GridRect(1.2f, 0, 3.5f, 1), "3: Anne O'nymous", tableText.GetGUIStyle());
			GUIHelper.EndTable();
			GUIHelper.BeginTable(10, 10, 0, 0);
				GUI.Label(GUIHelper.GridRect(0, 0, 1, 1), "26", tableText.GetGUIStyle());
				GUI.Label(GUIHelper.GridRect(1, 0, 1, 1), "00", tableText.GetGUIStyle());
			GUIHelper.EndTable();
		GUIHelper.EndGroup();
		
		
		GUIHelper.BeginGroup(GUIHelper.GridRect(0.11f, 8.0f, 5, 5), rankingTable.GetGUIStyle() );
			GUIHelper.AddRect(new Rect(45, 2, GUIHelper.GridSize.x * 0.6f - 20, 20));
			GUIHelper.AddRect(new Rect(GUIHelper.GridSize.x * 0.6f - 10, 2, GUIHelper.GridSize.x * 0.43f - 20, 20));
			GUIHelper.AddRect(new Rect(0.95f * GUIHelper.GridSize.x - 20, 2, GUIHelper.GridSize.x * 0.06f, 20));
			GUIHelper.BeginTable(0, 30, 0, 0);
				GUI.color = new Color(1f, 1f, 1f, .4f);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), rankingBarEmpty);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), doneCheck );
				GUI.color = Color.white;
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), rankingBarFull);
			GUIHelper.EndTable();
			GUIHelper.BeginTable(50, 30, 2, 2);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), defaultUserIcon);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), photoFrame);
				GUI.Label(GUIHelper.GridRect(1.2f, 0, 3.5f, 1), "4: Wei Chat", tableText.GetGUIStyle());
			GUIHelper.EndTable();
			GUIHelper.BeginTable(10, 10, 0, 0);
				GUI.Label(GUIHelper.GridRect(0, 0, 1, 1), "26", tableText.GetGUIStyle());
				GUI.Label(GUIHelper.GridRect(1, 0, 1, 1), "00", tableText.GetGUIStyle());
			GUIHelper.EndTable();
		GUIHelper.EndGroup();
		
		
		// The last row has no check mark and no time table. Its full bar is drawn at half the
		// width of the empty one, and its name is the localized "friends" text.
		GUIHelper.BeginGroup(GUIHelper.GridRect(0.11f, 9.65f, 5, 5), rankingTable.GetGUIStyle() );
			GUIHelper.AddRect(new Rect(45, 2, GUIHelper.GridSize.x * 0.6f - 20, 20));
			GUIHelper.AddRect(new Rect(GUIHelper.GridSize.x * 0.6f - 10, 2, GUIHelper.GridSize.x * 0.43f - 20, 20));
			GUIHelper.AddRect(new Rect(0.95f * GUIHelper.GridSize.x - 20, 2, GUIHelper.GridSize.x * 0.06f, 20));
			GUIHelper.BeginTable(0, 30, 0, 0);
				GUI.color = new Color(1f, 1f, 1f, .4f);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 0.5f), rankingBarEmpty);
				GUI.color = Color.white;
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, .5f, 0.5f), rankingBarFull);
			GUIHelper.EndTable();
			GUIHelper.BeginTable(50, 30, 2, 2);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), defaultUserIcon);
				GUI.DrawTexture(GUIHelper.GridRect(0, 0, 1, 1), photoFrame);
				GUI.Label(GUIHelper.GridRect(1.2f, 0, 3.5f, 1), Localization.Get("friends"), tableText.GetGUIStyle());
			GUIHelper.EndTable();
		GUIHelper.EndGroup();
		
		
		// The title is drawn after the rows, so it lands on top of anything they draw in the same
		// place.
		GUI.Label(GUIHelper.GridRect(0.11f, 0.2f, 5, 0.5f), "Rankings", rankingTitle.GetGUIStyle() );

		// draw current oxygen level:
		Oxygen oxygen = (Oxygen)GameObject.FindObjectOfType(typeof(Oxygen));
		// This needs an Oxygen in the scene, which is looked up on every OnGUI call. With 30 of 60
		// left, oxPercent is 0.5: the fill spans 2.5 of the 5 grid units and the text reads 50%.
		float oxPercent = oxygen.GetOxygen() / oxygen.maxOxygen;

		GUI.Label(GUIHelper.GridRect(0.11f, 10.7f, 5, 0.5f), Localization.Get("player"), counterText.GetGUIStyle() );
		// This empty label is sized by the oxygen fraction and drawn with the counter style as a
		// fill behind the bar.
		GUI.Label(GUIHelper.GridRect(0, 10.5f, oxPercent * 5, 0.5f), "", counterText.GetGUIStyle() );
		// The leading "50 " is fixed text. Only the percentage follows the oxygen, and the int
		// cast truncates it: 0.499 gives 49.
		GUI.Label(GUIHelper.GridRect(0.11f, 11.1f, 5, 0.5f), "50 " + Localization.Get("o2SupplyLeft") + " - " + (int)(oxPercent * 100) + "%", counterText.GetGUIStyle() );
		// The empty bar is drawn first, then the full bar over it at the same scaled width as the
		// fill label.
		GUI.DrawTexture(GUIHelper.GridRect(0, 10.5f, 5, 0.5f), rankingBarEmpty);
		GUI.DrawTexture(GUIHelper.GridRect(0, 10.5f, oxPercent * 5, 0.5f), rankingBarFull);
	}
}
