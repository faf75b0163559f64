namespace drataTo.Utils
{
	// The library's own time helpers (scripts call them by their full name; the game's helpers are the global Utils).
	public static class Utils
	{
		// The start of the next UTC day, in seconds since the epoch.
		public static long GetNextDayTimeToLong()
		{
			return global::Utils.GetNextTimeStamp(global::Utils.GetCurrentTimeUTC(), 0);
		}
	}
}
