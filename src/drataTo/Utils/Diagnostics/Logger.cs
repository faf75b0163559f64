using UnityEngine;

namespace drataTo.Utils.Diagnostics
{
	// Made once at start-up, it registers itself as the Logger service.
	public class Logger
	{
		public LogLevel ErrorLevels { get; set; }

		public Logger()
		{
			global::drataTo.Utils.Core.Service.Set<Logger>(this);
		}

		public void DebugFormat(string format, params object[] args)
		{
			if ((ErrorLevels & LogLevel.Debug) != 0)
			{
				DLog.Log(string.Format(format, args));
			}
		}
	}
}
