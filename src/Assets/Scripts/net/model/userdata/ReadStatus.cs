namespace Assets.Scripts.net.model.userdata
{
	// Whether the guild master has seen a joining request (sent as an int).
	public enum ReadStatus
	{
		Unread,
		Read,
	}
}
