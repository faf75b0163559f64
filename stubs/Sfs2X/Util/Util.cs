// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; ByteArray, ConfigData, error texts, disconnection reasons.
using System.Collections.Generic;

namespace Sfs2X.Util
{
	public class ByteArray
	{
		public ByteArray() { Bytes = new byte[0]; }
		public ByteArray(byte[] buf) { Bytes = buf ?? new byte[0]; }
		public byte[] Bytes { get; set; }
		public int Length { get { return Bytes.Length; } }
	}

	public class ConfigData
	{
		public string Host = "127.0.0.1";
		public int Port = 9933;
		public string Zone;
		public bool Debug;
	}

	public static class ClientDisconnectionReason
	{
		public const string IDLE = "idle";
		public const string KICK = "kick";
		public const string BAN = "ban";
		public const string MANUAL = "manual";
		public const string UNKNOWN = "unknown";
	}

	// Text of the server's error codes, filled by the game (SetErrorMessage) and read when an error arrives.
	public static class SFSErrorCodes
	{
		static readonly Dictionary<int, string> texts = new Dictionary<int, string>();

		public static void SetErrorMessage(int code, string message)
		{
			lock (texts) texts[code] = message;
		}

		public static string GetErrorMessage(int code, params object[] args)
		{
			string t;
			lock (texts)
				if (!texts.TryGetValue(code, out t)) return "Error code " + code;
			try { return string.Format(t, args ?? new object[0]); }
			catch (System.FormatException) { return t; }
		}
	}
}
