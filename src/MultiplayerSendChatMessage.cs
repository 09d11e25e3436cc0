/// <summary>
/// Posted to NotificationCenter as "ReceiveChatMessage" when a chat message arrives; names its sender.
/// </summary>
public class MultiplayerSendChatMessage
{
	public readonly PhotonPlayer photonPlayer;

	public MultiplayerSendChatMessage(PhotonPlayer photonPlayer)
	{
		this.photonPlayer = photonPlayer;
	}
}
