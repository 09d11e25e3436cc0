using ExitGames.Client.Photon;

using System;

using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using Math = System.Math;

/// <summary>
/// The chat screen, including access to the text box
/// </summary>
public class ChatScreen : MonoBehaviour, IMultiplayerScreen
{
	// How many messages to keep
	private const int NUM_MESSAGES = 8;

	/// <summary>
	/// The different screens we can display while the ChatScreen screen is active
	/// </summary>
	private enum ChatState
	{
		Inactive,
		SendMessage,
		Custom
	}

	// Data structure to hold the chat messages
	private struct TextMessage
	{
		// The max we're allowed to display
		private const int MAX_SENDER_NAME = 10;	
		/// <summary>
		/// The PhotonPlayer is kept along with a name snapshot, so the shown name stays fixed even
		/// if the player later renames.
		/// </summary>
		public readonly PhotonPlayer sender;
		public readonly string senderName;
		public readonly string message;
		public TextMessage(PhotonPlayer sender, string message)
		{
			this.sender = sender;
			// The local player's own messages are labelled "You" instead of their player name.
			this.senderName = sender.isLocal ? "You" : sender.name;
			// Names longer than 10 characters are cut to 10, then a colon is added; for example
			// "Commander_Shepard" becomes "Commander_:".
			this.senderName = (this.senderName.Length > MAX_SENDER_NAME ? this.senderName.Substring(0, MAX_SENDER_NAME) : this.senderName) + ":";
			this.message = message;
		}
	}

	// Current state of the chat screen
	private ChatState state;

	// The messages
	private LinkedList<TextMessage > messages = new LinkedList<TextMessage>();

	// The preset messages offered in the chat window
	private static readonly string[] presetMessages = { "Hello!", "Follow me!", "Good job!", "Need oxygen!" };

	// The custom message being typed
	private string customText = "";

	// Mini keyboard (used for entering in custom message)
	private TouchScreenKeyboard keyboard;

	// The GUI Style requirements for the Chat window
	[SerializeField]
	private GUIStyleAsset style_chatWindowBackground;
	[SerializeField]
	private GUIStyleAsset style_chatWindowText;

	// The GUI Style requirements for the Opened/Closed button to the Chat window
	[SerializeField]
	private GUIStyleAsset style_chatButtonIcon;
	[SerializeField]
	private GUIStyleAsset style_chatButtonBackground;

	// The GUI Style requirements for the "regular buttons" in the Chat window
	[SerializeField]
	private GUIStyleAsset style_genericButton;

	// The GUI Style requirements for the "preset message buttons" in the Chat window
	[SerializeField]
	private GUIStyleAsset style_messageButton;

	// The GUI Style requirements for the Title Text in the Chat window
	[SerializeField]
	private GUIStyleAsset style_title;

	// The GUI Background Style requirements for the Chat window
	[SerializeField]
	private Texture2D tex_background;
		
	private void OnEnable()
	{
		state = ChatState.Inactive;
	}

	/// <summary>
	/// Draws the chat screen
	/// </summary>
	private void OnGUI()
	{	
		DrawChatWindow();
	}

	/// <summary>
	/// Draw the entire chat window
	/// </summary>
	private void DrawChatWindow()
	{
		Rect window = new Rect(10, Screen.height - 330, 320, 240);
		if (tex_background != null)
			GUI.DrawTexture(window, tex_background);
		float y = window.y + 10;
		foreach (TextMessage message in messages)
		{
			GUI.Label(new Rect(window.x + 10, y, window.width - 20, 20), message.senderName + " " + message.message, style_chatWindowText.guiStyle);
			y += 25;
		}
		DrawSendMessageWindow();
	}

	/// <summary>
	/// Draw the buttons used to open and close the chat window
	/// </summary>
	private void DrawSendMessageWindow()
	{		
		Rect button = new Rect(10, Screen.height - 40, 100, 30);
		switch (state)
		{
			case ChatState.Inactive:
				if (GUI.Button(button, "Chat", style_chatButtonIcon.guiStyle))
					Open();
				break;
			case ChatState.SendMessage:
				GUI.Label(new Rect(340, Screen.height - 75 - 35 * presetMessages.Length, 200, 30), "Send Message", style_title.guiStyle);
				for (int i = 0; i < presetMessages.Length; i++)
					DrawPreset(new Rect(340, Screen.height - 40 - 35 * (presetMessages.Length - i), 200, 30), presetMessages[i]);
				if (GUI.Button(new Rect(120, Screen.height - 40, 100, 30), "Custom", style_genericButton.guiStyle))
					CustomMessage();
				if (GUI.Button(button, "Close", style_genericButton.guiStyle))
					Close();
				break;
			case ChatState.Custom:
				DrawCustomMessage();
				break;
		}
	}

	/// <summary>
	/// When we open the chat window, set our state to ChatState.SendMessage
	/// </summary>
	private void Open()
	{
		state = ChatState.SendMessage;
	}

	/// <summary>
	///  Allows the player to initiate a custom message to the other clients
	/// </summary>
	private void CustomMessage()
	{		
		customText = "";
		state = ChatState.Custom;
	}


	/// <summary>
	/// When we close the chat window, set our state to ChatState.Inactive
	/// </summary>
	private void Close()
	{
		state = ChatState.Inactive;
	}
	/// <summary>
	/// Reusable GUI element for our predefined preset messages
	/// </summary>
	/// <param name="r">Rect position</param>
	/// <param name="text">Text to display</param>
	private void DrawPreset(Rect r, string text)
	{		
		if (GUI.Button(r, text, style_messageButton.guiStyle))
		{
			SendChatMessage(text);
			Close();
		}
	}

	/// <summary>
	/// Create a chat screen with the ability to write and send messages to other players
	/// </summary>
	private void DrawCustomMessage()
	{
		customText = GUI.TextField(new Rect(10, Screen.height - 80, 320, 30), customText, style_chatWindowText.guiStyle);
		if (GUI.Button(new Rect(10, Screen.height - 40, 100, 30), "Send", style_genericButton.guiStyle))
		{
			if (customText.Trim().Length > 0)
				SendChatMessage(customText);
			Close();
		}
		if (GUI.Button(new Rect(120, Screen.height - 40, 100, 30), "Cancel", style_genericButton.guiStyle))
			Close();
	}
	
	/// <summary>
	/// Pass the message to all clients, including yourself
	/// </summary>
	/// <param name="text">The message to send</param>
	private void SendChatMessage(string text)
	{
		// Sending to All includes the sender, so the local message list is filled by the same RPC
		// path as everyone else's.
		PhotonView.Get(this).RPC("ReceiveChatMessage", PhotonTargets.All, PhotonNetwork.player, text);
	}
	
	/// <summary>
	/// Called by any player who needs to send a message to the connected players
	/// </summary>
	/// <param name="player">The player submitting this message</param>
	/// <param name="message">The message to send</param>
	[RPC]
	private void ReceiveChatMessage(PhotonPlayer player, string message)
	{
		messages.AddLast(new TextMessage(player, message));
		while (messages.Count > NUM_MESSAGES)
			messages.RemoveFirst();
		// The chat icons over the players observe this
		NotificationCenter.defaultCenter.PostNotification("ReceiveChatMessage", new MultiplayerSendChatMessage(player));
	}
	
	/// <summary>
	/// Sets Message Screen to visible and interactable
	/// </summary>
	public void Activate()
	{
		enabled = true;
	}
	/// <summary>
	/// Hides Message Screen and blocks all input
	/// </summary>
	public void Deactivate()
	{
		enabled = false;
	}
	/// <summary>
	/// unused, but must define this method
	/// </summary>
	public void UpdateClient()
	{
	}
	/// <summary>
	/// unused, but must define this method
	/// </summary>
	public void UpdateMasterClient()
	{
	}

	/// <summary>
	/// The chat screen stays up for the whole game
	/// </summary>
	public bool Finished
	{
		get { return false; }
	}

	/// <summary>
	/// Called when a player joins the room, updates the player list.
	/// </summary>
	/// <param name="player">The new player to the game (not used).</param>
	public void OnPhotonPlayerConnected(PhotonPlayer player)
	{
	}

	/// <summary>
	/// Called when a player disconnects from the room, updates the player list.
	/// </summary>
	/// <param name="player">The new player to the game (not used).</param>
	public void OnPhotonPlayerDisconnected(PhotonPlayer player)
	{
	}
}
