namespace rot.config
{
	// What the game does with a store purchase that the server refused (HandlerConfig, by status code):
	// leave it pending in the store, or consume it so that it is not offered for validation again.
	public enum HandleIAPFail
	{
		IGNORE,
		CONSUME
	}
}
