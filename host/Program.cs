// The host's part: plays Unity's role for a start. It makes the GameObject, adds the bootstrap
// and runs the engine stand-in's frame loop; nothing more.
using System;

namespace host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string start = args.Length > 0 ? args[0] : "main";
			Console.WriteLine("host: the '" + start + "' start is not in the build yet");
			return 1;
		}
	}
}
