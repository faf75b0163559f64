using System;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

// The game's shared helpers (time, number text, decompression); other topics stand in Utils*.cs.
public static partial class Utils
{
	private static readonly DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static long UtcNowInSeconds()
	{
		return (long)(DateTime.UtcNow - epochStart).TotalSeconds;
	}

	public static byte[] GzipDecompress(byte[] data)
	{
		using (GZipInputStream gzip = new GZipInputStream(new MemoryStream(data)))
		using (MemoryStream output = new MemoryStream())
		{
			gzip.CopyTo(output);
			return output.ToArray();
		}
	}

	// 1234567 -> "1,234,567"
	public static string NumberFormat(long value)
	{
		return value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
	}

	// seconds -> "hh:mm:ss"
	public static string TimeToString(long seconds)
	{
		if (seconds < 0)
		{
			seconds = 0;
		}
		return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, (seconds / 60) % 60, seconds % 60);
	}
}
