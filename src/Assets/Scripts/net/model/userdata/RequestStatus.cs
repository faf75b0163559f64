namespace Assets.Scripts.net.model.userdata
{
	// State of a guild joining request (sent as an int): waiting for an answer, or accepted.
	public enum RequestStatus
	{
		Pending,
		Accepted,
	}
}
