using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

// The game's shared helpers (time, number text, decompression, stat transfer).
public static partial class Utils
{
	private static readonly DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static long UtcNowInSeconds()
	{
		return (long)(DateTime.UtcNow - epochStart).TotalSeconds;
	}

	public static bool IsDebugBuild()
	{
#if DEBUG
		return true;
#else
		return false;
#endif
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

	// Carries each stat of the source onto the target the way its TransferType says, and returns the target.
	public static EntityAbilities TransferData(AbsTransferDataParameter parameter)
	{
		EntityAbilities target = parameter.target;
		target.valueWithAttributeName = new Dictionary<string, object>();
		target.GetTransferItems();
		foreach (AbsAbilities.TransferItem item in parameter.source.GetTransferItems())
		{
			object current;
			target.valueWithAttributeName.TryGetValue(item.attributeName, out current);
			switch (item.type)
			{
				case TransferType.PLUS:
					target.valueWithAttributeName[item.attributeName] = Add(current, parameter.Plus(item.value, current));
					break;
				case TransferType.PLUS_PERCENT:
					target.valueWithAttributeName[item.attributeName] = Add(current, parameter.PlusPercent(item.value, current));
					break;
				case TransferType.MINUS_PERCENT:
					target.valueWithAttributeName[item.attributeName] = Add(current, parameter.MinusPercent(item.value, current));
					break;
				case TransferType.STRING:
					if (item.value is string && !string.IsNullOrEmpty((string)item.value) && string.IsNullOrEmpty(current as string))
					{
						target.valueWithAttributeName[item.attributeName] = item.value;
					}
					break;
				case TransferType.SKILL:
					List<NewEquipmentSkillStat> skills = new List<NewEquipmentSkillStat>();
					if (current is List<NewEquipmentSkillStat>) skills.AddRange((List<NewEquipmentSkillStat>)current);
					if (item.value is List<NewEquipmentSkillStat>) skills.AddRange((List<NewEquipmentSkillStat>)item.value);
					target.valueWithAttributeName[item.attributeName] = skills;
					break;
			}
		}
		target.Map2Properties();
		return target;
	}

	private static object Add(object a, object b)
	{
		if (a == null) return b is int ? (double)(int)b : b;
		if (b == null) return a;
		return Convert.ToDouble(a) + Convert.ToDouble(b);
	}
}
