using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;
using rot.main;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;

namespace rot.Tests
{
	// The game's scene as the host places it: the server connector, the settings controller (its assets blank) and
	// the bootstrap that starts MainContext.
	internal static class GameScene
	{
		internal static ROTConnector Place()
		{
			ROTConnector connector = new GameObject("Connector").AddComponent<ROTConnector>();
			((GameObject)Object.Instantiate(Resources.Load<GameObject>("ScriptableObjectController"))).GetComponent<ScriptableObjectController>();
			new GameObject("MainBootstrap").AddComponent<MainBootstrap>();
			return connector;
		}

		// The game from its start as a player signs in: the server stand-in answers from the run's folder (null: none, so
		// the new player's data and the shipped configs), the scene placed, the sign-in screen's guest button pressed.
		internal static ROTConnector SignIn(string folder = null, int frames = 60)
		{
			ROTConnector connector = Start(folder);
			Guest(frames);
			return connector;
		}

		// The game from its start to the sign-in screen, the server stand-in answering from the run's folder.
		internal static ROTConnector Start(string folder = null)
		{
			Engine.Reset();
			GameServerStandIn.GameServer.DataFolder = folder;
			SmartFox.Server = new Recording(GameServerStandIn.GameServer.Install(null));
			ROTConnector connector = Place();
			Engine.Run(80);
			return connector;
		}

		// The params of the last extension request of each command that the server stand-in received in the run.
		internal static readonly System.Collections.Generic.Dictionary<string, ISFSObject> Received = new System.Collections.Generic.Dictionary<string, ISFSObject>();

		class Recording : ISFSServer
		{
			readonly ISFSServer server;
			internal Recording(ISFSServer server) { this.server = server; Received.Clear(); }
			public void Connect(SmartFox client) { server.Connect(client); }
			public void Disconnect(SmartFox client) { server.Disconnect(client); }
			public void Handle(SmartFox client, IRequest request)
			{
				if (request is ExtensionRequest) Received[((ExtensionRequest)request).Command] = ((ExtensionRequest)request).Params;
				server.Handle(client, request);
			}
		}

		// The sign-in screen's guest button, in its table, pressed.
		internal static void Guest(int frames = 60)
		{
			var guest = new GameObject("guest");
			guest.transform.parent = new GameObject("table").AddComponent<UITable>().transform;
			guest.AddComponent<rot.main.login.GuestLoginButton>();
			Engine.Frame();
			UICamera.Click(guest);
			Engine.Run(frames);
		}

		// The loading scene's view, as that scene holds it, after a scene change: it loads the next scene.
		internal static void Loading()
		{
			((GameObject)Object.Instantiate(Resources.Load<GameObject>("LoadingScreen"))).GetComponent<rot.main.view.LoadingScreenView>();
			Engine.Run(3);
		}

		// The main scene's root view as the scene holds it (its widgets blank), after a few frames.
		internal static rot.main.view.MainScreenView MainScreen()
		{
			var view = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("MainScreen"))).GetComponent<rot.main.view.MainScreenView>();
			Engine.Run(3);
			return view;
		}

		// A run's folder: the new player's data with the given fields merged in, and the given file name and text pairs
		// (JSON written with ' for ").
		internal static void WriteRunFolder(string folder, string player, params string[] files)
		{
			Directory.CreateDirectory(folder);
			JObject data = JObject.Parse(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "NewPlayer", "uservariables.json")));
			((JObject)data["UserData"]).Merge(JObject.Parse(player.Replace('\'', '"')));
			File.WriteAllText(Path.Combine(folder, "uservariables.json"), data.ToString());
			for (int i = 0; i < files.Length; i += 2) File.WriteAllText(Path.Combine(folder, files[i]), files[i + 1].Replace('\'', '"'));
		}

		// The scene goes, and the settings assets the start handed to ScriptableObjectData with it; a battle left running
		// is cleared as leaving it does (ClearEnityWorldCmd: its systems' static listeners and the blackboard's leader go).
		internal static void Clear()
		{
			Artemis.EntityWorld world = drataTo.Utils.Core.Service.Get<Artemis.EntityWorld>();
			if (world != null)
			{
				world.Clear();
				world.UnloadContent();
				drataTo.Utils.Core.Service.Unset<Artemis.EntityWorld>();
			}
			Artemis.System.EntitySystem.BlackBoard.RemoveEntry("MainCharacter");
			Engine.Reset();
			foreach (FieldInfo f in typeof(ScriptableObjectData).GetFields(BindingFlags.Public | BindingFlags.Static)) f.SetValue(null, null);
		}
	}
}
