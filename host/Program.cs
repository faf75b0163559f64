// The host's part: plays Unity's role for a start. It makes the GameObject, adds the bootstrap
// and runs the engine stand-in's frame loop; nothing more.
using System;
using UnityEngine;

namespace host
{
	public static class Program
	{
		const int DefaultFrames = 300;

		public static int Main(string[] args)
		{
			string start = args.Length > 0 ? args[0] : "main";
			if (start != "map")
			{
				Console.WriteLine("host: the '" + start + "' start is not in the build yet");
				return 1;
			}
			int frames = DefaultFrames;
			if (args.Length > 1 && (!int.TryParse(args[1], out frames) || frames < 0))
			{
				Console.WriteLine("usage: host map [frames]   (frames: a whole number, default " + DefaultFrames + ")");
				return 2;
			}

			// As a scene does, the host names the bootstrap's class; the game's assembly supplies it.
			Type bootstrap = Type.GetType("rot.main.MapBoostrap, rot");
			if (bootstrap == null)
			{
				Console.WriteLine("host: the 'map' start is not in the build yet");
				return 1;
			}
			GameObject go = new GameObject(bootstrap.Name);
			go.AddComponent(bootstrap);
			Engine.Run(frames);
			Console.WriteLine("host: map ran " + frames + " frames, " + Engine.Exceptions.Count + " exceptions");
			return Engine.Exceptions.Count == 0 ? 0 : 1;
		}
	}
}
