namespace commonLibrary.server
{
	// Values shared with the game server.
	public static class Defines
	{
		public const int INT_TRUE = 1;
	}
}
