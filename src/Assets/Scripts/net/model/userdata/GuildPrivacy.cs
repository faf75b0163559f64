namespace Assets.Scripts.net.model.userdata
{
	// Whether a guild takes anyone who asks, or only members whose request is accepted (sent as an int).
	public enum GuildPrivacy
	{
		Open,
		Closed,
	}
}
