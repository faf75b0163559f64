namespace UnityEngine
{
	public static class DLog
	{
		internal static bool enabled = true;

		public static void Log(object message)
		{
			if (enabled)
			{
				Debug.Log(message);
			}
		}

		public static void Log(object message, Color color)
		{
			if (enabled)
			{
				Debug.Log(string.Format("<color=#{0:X2}{1:X2}{2:X2}>{3}</color>", ToByte(color.r), ToByte(color.g), ToByte(color.b), message));
			}
		}

		public static void LogWarning(object message)
		{
			if (enabled)
			{
				Debug.LogWarning(message);
			}
		}

		public static void LogError(object message)
		{
			Debug.LogError(message);
		}

		static int ToByte(float channel)
		{
			return (int)(Mathf.Clamp01(channel) * 255f + 0.5f);
		}
	}
}
