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
			if (start != "map" && start != "main")
			{
				Console.WriteLine("usage: host main [frames] [server-data-folder] [guest] | host map [frames]");
				return 2;
			}
			int frames = DefaultFrames;
			if (args.Length > 1 && (!int.TryParse(args[1], out frames) || frames < 0))
			{
				Console.WriteLine("usage: host " + start + " [frames]   (frames: a whole number, default " + DefaultFrames + ")");
				return 2;
			}

			// As a scene does, the host names the bootstrap's class; the game's assembly supplies it.
			Type bootstrap = Type.GetType(start == "map" ? "rot.main.MapBoostrap, rot" : "rot.main.MainBootstrap, rot");
			if (bootstrap == null)
			{
				Console.WriteLine("host: the '" + start + "' start is not in the build yet");
				return 1;
			}
			if (start == "main")
			{
				// The game's scene holds the server connector beside the bootstrap; the server is the in-process stand-in.
				GameServerStandIn.GameServer.Install(args.Length > 2 ? args[2] : null);
				new GameObject("Connector").AddComponent(Type.GetType("rot.net.ROTConnector, rot"));
				// and the ScriptableObjectController with the settings assets the editor sets on it (blank placeholders here).
				GameObject settings = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("ScriptableObjectController"));
				settings.GetComponent(Type.GetType("ScriptableObjectController, rot"));
			}
			GameObject go = new GameObject(bootstrap.Name);
			go.AddComponent(bootstrap);
			int total = frames;
			if (start == "main" && args.Length > 3 && args[3] == "guest")
			{
				// The player presses the sign-in screen's guest button once the screen is up (the empty scene has none of its own).
				int before = Math.Min(frames, 80);
				Engine.Run(before);
				frames -= before;
				GameObject button = new GameObject("GuestLoginButton");
				button.transform.parent = new GameObject("LoginButtons").AddComponent<UITable>().transform;
				button.AddComponent(Type.GetType("rot.main.login.GuestLoginButton, rot"));
				Engine.Frame();
				UICamera.Click(button);
			}
			Engine.Run(frames);
			Console.WriteLine("host: " + start + " ran " + total + " frames, " + Engine.Exceptions.Count + " exceptions");
			return Engine.Exceptions.Count == 0 ? 0 : 1;
		}
	}
}
