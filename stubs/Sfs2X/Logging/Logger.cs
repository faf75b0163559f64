// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; the client's logger (console and listeners).
using System;
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Core;

namespace Sfs2X.Logging
{
	public enum LogLevel { DEBUG = 100, INFO = 200, WARN = 300, ERROR = 400 }

	public class LoggerEvent : BaseEvent
	{
		public LoggerEvent(LogLevel level, string message) : base(level.ToString(), new Hashtable { { "message", message } }) { }
	}

	public class Logger
	{
		readonly Dictionary<LogLevel, EventListenerDelegate> listeners = new Dictionary<LogLevel, EventListenerDelegate>();

		public Logger(SmartFox smartFox) { }

		public bool EnableConsoleTrace { get; set; } = true;
		public LogLevel LoggingLevel { get; set; } = LogLevel.WARN;

		public void Debug(params string[] messages) { Log(LogLevel.DEBUG, messages); }
		public void Info(params string[] messages) { Log(LogLevel.INFO, messages); }
		public void Warn(params string[] messages) { Log(LogLevel.WARN, messages); }
		public void Error(params string[] messages) { Log(LogLevel.ERROR, messages); }

		public void AddEventListener(LogLevel level, EventListenerDelegate listener)
		{
			lock (listeners)
			{
				EventListenerDelegate d;
				listeners.TryGetValue(level, out d);
				listeners[level] = d + listener;
			}
		}

		public void RemoveEventListener(LogLevel level, EventListenerDelegate listener)
		{
			lock (listeners)
			{
				EventListenerDelegate d;
				if (listeners.TryGetValue(level, out d)) listeners[level] = d - listener;
			}
		}

		void Log(LogLevel level, string[] messages)
		{
			if (level < LoggingLevel) return;
			string text = string.Join(" ", messages);
			if (EnableConsoleTrace) Console.WriteLine("[SFS - " + level + "] " + text);
			EventListenerDelegate d;
			lock (listeners) listeners.TryGetValue(level, out d);
			if (d != null) d(new LoggerEvent(level, text));
		}
	}
}
