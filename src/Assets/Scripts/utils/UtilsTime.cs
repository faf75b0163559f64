using System;
using System.Globalization;

// Utils: server times (UTC seconds since the epoch) and the countdown texts built from them.
public static partial class Utils
{
	public static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static long GetCurrentTimeUTC()
	{
		return UtcNowInSeconds();
	}

	// Seconds since a moment in the past (the server sends it as a string of UTC seconds).
	public static long GetDeltaTimeUtc(string pastSeconds)
	{
		return GetCurrentTimeUTC() - ParseSeconds(pastSeconds);
	}

	// Seconds left until a moment in the future (0 once it has passed).
	public static long GetDeltaTimeUtcFromCurToFuture(string futureSeconds)
	{
		return Math.Max(0, ParseSeconds(futureSeconds) - GetCurrentTimeUTC());
	}

	private static long ParseSeconds(string seconds)
	{
		long value;
		return long.TryParse(seconds, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
	}

	// A clock time -> "hh:mm:ss"
	public static string TimeToString(DateTime time)
	{
		return time.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
	}

	// The first moment after `fromSeconds` at which the day reaches `timeOfDaySeconds` (UTC).
	public static long GetNextTimeStamp(long fromSeconds, long timeOfDaySeconds)
	{
		long dayStart = fromSeconds - ((fromSeconds % 86400) + 86400) % 86400;
		long next = dayStart + timeOfDaySeconds;
		return next > fromSeconds ? next : next + 86400;
	}

	private static long SecondsToNextDay(int days)
	{
		long now = GetCurrentTimeUTC();
		return GetNextTimeStamp(now, 0) + (Math.Max(1, days) - 1) * 86400L - now;
	}

	public static string GetNextDayTime(int days)
	{
		return TimeToString(SecondsToNextDay(days));
	}

	public static string GetNextDayTime2()
	{
		return TimeToString(SecondsToNextDay(1));
	}

	public static float GetNextDayTimeToFloat()
	{
		return SecondsToNextDay(1);
	}

	// seconds -> "mm:ss"
	public static string TimeToStringWithouHour(long seconds)
	{
		seconds = Math.Max(0, seconds);
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}

	public static string TimeSecondFormat(long seconds)
	{
		return TimeToString(seconds);
	}

	// "1d 2h", "5m 10s": the `units` largest units of the time, counting at least `minSeconds`; `longNames` spells
	// the units out ("1 day 2 hours").
	public static string LongTimeToString(long seconds, int units, int minSeconds, bool longNames)
	{
		seconds = Math.Max(seconds, minSeconds);
		long[] values = { seconds / 86400, (seconds / 3600) % 24, (seconds / 60) % 60, seconds % 60 };
		string[] shortNames = { "d", "h", "m", "s" };
		string[] fullNames = { "day", "hour", "minute", "second" };
		int first = 0;
		while (first < values.Length - 1 && values[first] == 0)
		{
			first++;
		}
		string text = string.Empty;
		for (int i = first; i < values.Length && i < first + Math.Max(1, units); i++)
		{
			if (values[i] == 0 && i > first)
			{
				continue;
			}
			string unit = longNames ? " " + fullNames[i] + (values[i] == 1 ? string.Empty : "s") : shortNames[i];
			text += (text.Length > 0 ? " " : string.Empty) + values[i] + unit;
		}
		return text;
	}

	public static string LongTimeToString(long seconds)
	{
		return LongTimeToString(seconds, 2, 0, false);
	}

	// A config date ("2017-05-20 10:00:00" or any invariant form), read as UTC.
	public static DateTime ConvertStringToDateTime(string text)
	{
		DateTime result;
		if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out result))
		{
			return result;
		}
		return epoch;
	}

	// The device clock's distance from UTC.
	public static TimeSpan GetTimeOffset()
	{
		return TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
	}
}
