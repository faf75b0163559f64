using System;

public static class RotTime
{
	static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static DateTime GetCurrentTime()
	{
		return DateTime.UtcNow;
	}

	public static DateTime GetCurrentTimeWithTimeZone()
	{
		return GetCurrentTime().ToLocalTime();
	}

	public static long GetCurrentTimeInSeconds()
	{
		return (long)(GetCurrentTime() - epoch).TotalSeconds;
	}

	public static long GetCurrentTimeInMiliseconds()
	{
		return (long)(GetCurrentTime() - epoch).TotalMilliseconds;
	}

	// Monday is day 0, as the hot time configs and the week views count the days.
	public static int GetInt(DayOfWeek day)
	{
		return ((int)day + 6) % 7;
	}
}
