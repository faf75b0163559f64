using System;

namespace drataTo.Utils.Diagnostics
{
	[Flags]
	public enum LogLevel
	{
		None = 0,
		Debug = 1
	}
}
