namespace Assets.Scripts.net
{
	// What a login request asks of the server ("action" in the login parameters).
	public enum Action
	{
		Login,
		ReadUserData,
	}
}
