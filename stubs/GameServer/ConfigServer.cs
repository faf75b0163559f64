// Stand-in for the game's server: its web side (the app config and other files the game downloads with WWW), answered
// from the game server stand-in's folder through the engine stand-in's WWW.Responder.
using System;
using UnityEngine;

namespace GameServerStandIn
{
	// A URL is answered by the file in GameServer.DataFolder named after its last path segment (query and fragment
	// left out): the segment itself, else with ".json", else with ".txt". E.g. http://host:port/game/appconfig?gameId=1
	// reads appconfig.json. No file there: the one shipped beside the stand-in (Web/, the app config and a one-server
	// list), else WWW reports 404.
	public static class ConfigServer
	{
		public static void Install()
		{
			WWW.Responder = Answer;
		}

		public static string Answer(string url)
		{
			if (string.IsNullOrEmpty(url)) return null;
			int cut = url.IndexOfAny(new[] { '?', '#' });
			string path = cut >= 0 ? url.Substring(0, cut) : url;
			string segment = Uri.UnescapeDataString(path.Substring(path.LastIndexOf('/') + 1));
			string shipped = System.IO.Path.Combine(AppContext.BaseDirectory, "Web", segment + ".json");
			return GameServer.Read(segment) ?? GameServer.Read(segment + ".json") ?? GameServer.Read(segment + ".txt")
				?? (segment.Length > 0 && System.IO.File.Exists(shipped) ? System.IO.File.ReadAllText(shipped) : null);
		}
	}
}
