// Stand-in for the Unity engine (UnityEngine.dll): Debug writes to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		// A player build, not a development build.
		public static bool isDebugBuild { get { return false; } }
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}
}
