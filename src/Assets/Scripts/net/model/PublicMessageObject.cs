// One chat or notice line shown in the chat popup and the chat preview.
public class PublicMessageObject
{
	public string message;
	public string senderUserId;
	public string senderDisplayName;
	public string roomName;
	public PublicMessagePreviewType publicMessagePreviewType;
}
