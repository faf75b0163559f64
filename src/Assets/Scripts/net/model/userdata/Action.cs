namespace Assets.Scripts.net.model.userdata
{
	// The kind of a guild history log entry (sent by the server as an int).
	public enum Action
	{
		Join,
		Leave,
		Kick,
		DonateGuildCoin,
		PromoteToGuildMaster,
	}
}
