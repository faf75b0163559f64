// Stand-in for the game's server: an in-process server behind the SmartFox client stand-in (Sfs2X.ISFSServer). It accepts
// connections, logins, room joins and public messages, and answers each extension request from a folder of responses that
// a run gives it, read when the request comes; the client's own code computes every result from them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using Sfs2X.Util;
using UnityEngine;

namespace GameServerStandIn
{
	// The folder (DataFolder; at start the ROT_SERVER_DATA environment variable) holds, read anew at each request:
	//   <CMD>.<value>.json  the answer to extension command CMD when a string value of the request's params is <value> (e.g.
	//                       DOWNLOAD_CONFIG.HeroConfig.json for configName HeroConfig); tried before <CMD>.json.
	//   <CMD>.json          the answer to extension command CMD: a JSON object, sent as the response's SFSObject under the
	//                       same command name (the name the game's NetworkEventListener listens for); each key of the
	//                       request's params that the object lacks is copied in. A JSON array instead holds several
	//                       answers sent in order, each {"cmd": "...", "params": {...}} (cmd left out: CMD; the copy goes
	//                       into those under CMD), e.g. a response and a NOTIFY_* push.
	//   login.<action>.json the LOGIN data for a login whose params carry that action (ROTConnector sends Login or
	//   login.json          ReadUserData), else login.json, else empty. An object with "errorCode" answers LOGIN_ERROR:
	//                       errorMessage is the code's text (SFSErrorCodes, which the game fills) with "errorMessage" as {0}.
	//   uservariables.json  user variables set on the user right after a LOGIN (name -> value, e.g. "UserData": {...}),
	//                       sent as USER_VARIABLES_UPDATE. None there: a new player's (NewPlayer/uservariables.json).
	//   <url segment>       a WWW download (ConfigServer).
	// An answer's "data" that is a JSON object goes out as the game's package, as the game's server sends it: the object's
	// JSON text as bytes XOR'd with the game's key under "data", and MD5(text + salt) under "checksum".
	// DOWNLOAD_CONFIG with no answer file is answered, packaged, with the config the game ships (Resources/Config/<name>,
	// gzip'd and base64'd; "{}" for one it doesn't ship).
	// The game's chat goes through extension commands, served by the server's rooms when the folder has no answer for them:
	// JOIN_ROOM (roomToJoin, roomToLeave) leaves the one and joins the other (made on first join), answered with
	// joinedRoomName and leavedRoomName; LEAVE_ROOM (roomToLeave) answers leavedRoom; PUBLIC_MESSAGE (roomName, message,
	// bundle) goes, as PUBLIC_MESSAGE, to every member of that room with the sender's userId and displayName as
	// senderUserId and senderDisplayName (from its "UserData" user variable, else its user name). The user variables
	// of a login with a user name come from uservariables.<name>.json when there is one (another player).
	// An extension command with no answer gets the game's error status: NOTIFY_API_STATUS with sourceApi CMD, statusCode
	// UnknownCommandStatus and additionalData CMD, which the game's OnApiStatusNotifiedCommand hands to CMD's status signal.
	public class GameServer : ISFSServer
	{
		public const string DataFolderVariable = "ROT_SERVER_DATA";
		public const string ApiStatusCommand = "NOTIFY_API_STATUS";
		public const short RoomJoinError = 1;
		public const string DownloadConfigCommand = "DOWNLOAD_CONFIG";
		public const string JoinRoomCommand = "JOIN_ROOM", LeaveRoomCommand = "LEAVE_ROOM", PublicMessageCommand = "PUBLIC_MESSAGE";
		// With none in the run's folder, the new player's shipped beside the stand-in (NewPlayer/uservariables.json).
		public const string UserVariablesFile = "uservariables.json";
		// The key and salt the game's package processing uses (XORCryptoProcessing, PrependSaltChecksumProcessing).
		const string PackageKey = "KEY_PLACEHOLDER", PackageSalt = "SALT_PLACEHOLDER";
		public static string UnknownCommandStatus = "INVALID_ACTION";
		public static string DataFolder { get; set; }

		static GameServer()
		{
			DataFolder = Environment.GetEnvironmentVariable(DataFolderVariable);
		}

		// Makes the server the one every SmartFox client reaches, and the one WWW downloads reach. folder null or
		// empty: DataFolder stays as it is (ROT_SERVER_DATA).
		public static GameServer Install(string folder)
		{
			if (!string.IsNullOrEmpty(folder)) DataFolder = Path.GetFullPath(folder);
			var server = new GameServer();
			SmartFox.Server = server;
			ConfigServer.Install();
			return server;
		}

		class Session
		{
			public SmartFox Client;
			public User User;
			public readonly List<ServerRoom> Rooms = new List<ServerRoom>();
		}

		class ServerRoom
		{
			public int Id;
			public string Name;
			public readonly List<Session> Members = new List<Session>();
		}

		// Events made under the lock and dispatched after it, so that a listener may send again at once.
		class Outbox : List<KeyValuePair<SmartFox, BaseEvent>>
		{
			public void Add(Session to, string type, Hashtable args)
			{
				Add(new KeyValuePair<SmartFox, BaseEvent>(to.Client, new SFSEvent(type, args)));
			}
		}

		readonly object sync = new object();
		readonly Dictionary<SmartFox, Session> sessions = new Dictionary<SmartFox, Session>();
		readonly List<ServerRoom> rooms = new List<ServerRoom>();
		int lastUserId, lastRoomId;

		public void Connect(SmartFox client)
		{
			lock (sync) sessions[client] = new Session { Client = client };
		}

		public void Disconnect(SmartFox client)
		{
			var outbox = new Outbox();
			lock (sync)
			{
				Session s;
				if (!sessions.TryGetValue(client, out s)) return;
				LeaveAll(s, outbox, false);
				sessions.Remove(client);
			}
			Deliver(outbox);
		}

		public void Handle(SmartFox client, IRequest request)
		{
			var outbox = new Outbox();
			lock (sync)
			{
				Session s;
				if (!sessions.TryGetValue(client, out s)) return;
				if (request is LoginRequest) Login(s, (LoginRequest)request, outbox);
				else if (request is LogoutRequest) Logout(s, outbox);
				else if (request is JoinRoomRequest) Join(s, (JoinRoomRequest)request, outbox);
				else if (request is LeaveRoomRequest) Leave(s, ((LeaveRoomRequest)request).Room, outbox);
				else if (request is PublicMessageRequest) Message(s, (PublicMessageRequest)request, outbox);
				else if (request is ExtensionRequest) Extension(s, (ExtensionRequest)request, outbox);
			}
			Deliver(outbox);
		}

		static void Deliver(Outbox outbox)
		{
			foreach (var e in outbox) e.Key.DispatchEvent(e.Value);
		}

		void Login(Session s, LoginRequest req, Outbox outbox)
		{
			string action = req.Params != null && req.Params.ContainsKey("action") ? req.Params.GetUtfString("action") : null;
			ISFSObject data = null;
			if (!string.IsNullOrEmpty(action)) data = ReadObject(s, "login." + action + ".json");
			if (data == null) data = ReadObject(s, "login.json") ?? new SFSObject();
			if (data.ContainsKey("errorCode"))
			{
				int code = data.GetInt("errorCode");
				var arg = data.GetData("errorMessage");
				object text = arg == null ? "" : arg.Data is ISFSObject ? ((ISFSObject)arg.Data).ToJson()
					: arg.Data is ISFSArray ? ((ISFSArray)arg.Data).ToJson() : data.GetUtfString("errorMessage");
				outbox.Add(s, SFSEvent.LOGIN_ERROR, new Hashtable {
					{ "errorCode", (short)code }, { "errorMessage", SFSErrorCodes.GetErrorMessage(code, text) } });
				return;
			}
			LeaveAll(s, outbox, true);
			int id = ++lastUserId;
			string name = string.IsNullOrEmpty(req.UserName) ? "Guest#" + id : req.UserName;
			s.User = new SFSUser(id, name);
			outbox.Add(s, SFSEvent.LOGIN, new Hashtable { { "user", s.User }, { "zone", req.ZoneName }, { "data", data } });
			// The user variables the server sets on the logged-in user (the game reads its UserData from one).
			ISFSObject vars = ReadObject(s, "uservariables." + req.UserName + ".json") ?? ReadObject(s, UserVariablesFile);
			if (vars == null || vars.Size() == 0) return;
			var changed = new ArrayList();
			foreach (string key in vars.GetKeys())
			{
				s.User.SetVariable(new SFSUserVariable(key, vars.GetData(key).Data));
				changed.Add(key);
			}
			outbox.Add(s, SFSEvent.USER_VARIABLES_UPDATE, new Hashtable { { "user", s.User }, { "changedVars", changed } });
		}

		void Logout(Session s, Outbox outbox)
		{
			if (s.User == null) return;
			LeaveAll(s, outbox, false);
			s.User = null;
			outbox.Add(s, SFSEvent.LOGOUT, new Hashtable { { "zoneName", s.Client.CurrentZone } });
		}

		void Join(Session s, JoinRoomRequest req, Outbox outbox)
		{
			ServerRoom r = req.RoomName != null ? rooms.Find(x => x.Name == req.RoomName) : rooms.Find(x => x.Id == req.RoomId);
			string error = s.User == null ? "Not logged in" : r == null && req.RoomName == null ? "No room with id " + req.RoomId
				: r != null && r.Members.Contains(s) ? "Already in room " + r.Name : null;
			if (error != null)
			{
				outbox.Add(s, SFSEvent.ROOM_JOIN_ERROR, new Hashtable { { "errorCode", RoomJoinError }, { "errorMessage", error } });
				return;
			}
			if (r == null)
			{
				r = new ServerRoom { Id = ++lastRoomId, Name = req.RoomName };
				rooms.Add(r);
			}
			if (req.RoomIdToLeave.HasValue) Leave(s, s.Client.GetRoomById(req.RoomIdToLeave.Value), outbox);
			foreach (var m in r.Members)
			{
				var view = RoomView(m, r);
				outbox.Add(m, SFSEvent.USER_ENTER_ROOM, new Hashtable { { "user", UserView(m, s, view) }, { "room", view } });
			}
			r.Members.Add(s);
			s.Rooms.Add(r);
			var mine = RoomView(s, r);
			foreach (var u in mine.UserList)
				if (!r.Members.Exists(m => m.User.Id == u.Id)) mine.RemoveUser(u);
			foreach (var m in r.Members) mine.AddUser(UserView(s, m, mine));
			outbox.Add(s, SFSEvent.ROOM_JOIN, new Hashtable { { "room", mine } });
		}

		void Leave(Session s, Room room, Outbox outbox)
		{
			var r = room == null ? null : s.Rooms.Find(x => x.Id == room.Id);
			if (r != null) Leave(s, r, outbox, true);
		}

		void Leave(Session s, ServerRoom r, Outbox outbox, bool tellSelf)
		{
			foreach (var m in r.Members)
			{
				if (m == s && !tellSelf) continue;
				var view = RoomView(m, r);
				outbox.Add(m, SFSEvent.USER_EXIT_ROOM, new Hashtable { { "user", UserView(m, s, view) }, { "room", view } });
			}
			r.Members.Remove(s);
			s.Rooms.Remove(r);
		}

		void LeaveAll(Session s, Outbox outbox, bool tellSelf)
		{
			foreach (var r in s.Rooms.ToArray()) Leave(s, r, outbox, tellSelf);
		}

		void Message(Session s, PublicMessageRequest req, Outbox outbox)
		{
			var r = req.Room == null ? null : s.Rooms.Find(x => x.Id == req.Room.Id);
			if (r == null)
			{
				s.Client.Logger.Warn("Public message to a room not joined: dropped");
				return;
			}
			foreach (var m in r.Members)
			{
				var view = RoomView(m, r);
				outbox.Add(m, SFSEvent.PUBLIC_MESSAGE, new Hashtable {
					{ "sender", UserView(m, s, view) }, { "room", view }, { "message", req.Message }, { "data", req.Params ?? new SFSObject() } });
			}
		}

		void Extension(Session s, ExtensionRequest req, Outbox outbox)
		{
			string cmd = req.Command;
			int sourceRoom = req.Room != null ? req.Room.Id : -1;
			var answers = new List<KeyValuePair<string, ISFSObject>>();
			string text = null;
			if (req.Params != null)
				foreach (string key in req.Params.GetKeys())
					if (text == null && req.Params.GetData(key).Data is string) text = Read(cmd + "." + req.Params.GetUtfString(key) + ".json");
			if (text == null) text = Read(cmd + ".json");
			if (text == null && cmd == DownloadConfigCommand) text = ShippedConfig(req.Params.GetUtfString("configName"));
			if (text == null && RoomCommand(s, cmd, req.Params ?? new SFSObject(), outbox)) return;
			try
			{
				if (text != null && text.TrimStart().StartsWith("["))
				{
					var list = SFSArray.NewFromJsonData(text);
					for (int i = 0; i < list.Size(); i++)
					{
						var o = list.GetSFSObject(i);
						if (o == null) throw new FormatException("element " + i + " is not an object");
						string c = o.ContainsKey("cmd") ? o.GetUtfString("cmd") : cmd;
						answers.Add(new KeyValuePair<string, ISFSObject>(c, o.GetSFSObject("params") ?? new SFSObject()));
					}
				}
				else if (text != null) answers.Add(new KeyValuePair<string, ISFSObject>(cmd, SFSObject.NewFromJsonData(text)));
			}
			catch (FormatException e)
			{
				s.Client.Logger.Error("Game server: " + cmd + ".json: " + e.Message);
				answers.Clear();
				text = null;
			}
			if (text == null)
			{
				var status = new SFSObject();
				status.PutUtfString("sourceApi", cmd);
				status.PutUtfString("statusCode", UnknownCommandStatus);
				status.PutUtfString("additionalData", cmd);
				answers.Add(new KeyValuePair<string, ISFSObject>(ApiStatusCommand, status));
			}
			foreach (var a in answers)
			{
				if (a.Key == cmd) Echo(req.Params, a.Value);
				Package(a.Value);
				outbox.Add(s, SFSEvent.EXTENSION_RESPONSE, new Hashtable {
					{ "cmd", a.Key }, { "params", a.Value }, { "sourceRoom", sourceRoom }, { "packetId", -1L } });
			}
		}

		// The chat's room commands (see above); false for another command or a message to a room the sender is not in.
		bool RoomCommand(Session s, string cmd, ISFSObject p, Outbox outbox)
		{
			if (s.User == null) return false;
			var answer = new SFSObject();
			if (cmd == JoinRoomCommand || cmd == LeaveRoomCommand)
			{
				string leave = p.GetUtfString("roomToLeave"), join = p.GetUtfString("roomToJoin");
				var old = s.Rooms.Find(r => r.Name == leave);
				if (old != null) Leave(s, old, outbox, true);
				if (cmd == LeaveRoomCommand) answer.PutUtfString("leavedRoom", leave);
				else
				{
					if (string.IsNullOrEmpty(join)) return false;
					if (!s.Rooms.Exists(r => r.Name == join)) Join(s, new JoinRoomRequest(join), outbox);
					answer.PutUtfString("joinedRoomName", join);
					if (old != null) answer.PutUtfString("leavedRoomName", leave);
				}
				outbox.Add(s, SFSEvent.EXTENSION_RESPONSE, new Hashtable { { "cmd", cmd }, { "params", answer }, { "sourceRoom", -1 }, { "packetId", -1L } });
				return true;
			}
			if (cmd != PublicMessageCommand) return false;
			var room = s.Rooms.Find(r => r.Name == p.GetUtfString("roomName"));
			if (room == null) return false;
			var var = s.User.GetVariable("UserData");
			ISFSObject player = var == null ? null : var.GetSFSObjectValue();
			answer.PutUtfString("roomName", room.Name);
			answer.PutUtfString("message", p.GetUtfString("message"));
			answer.PutSFSObject("bundle", p.GetSFSObject("bundle") ?? new SFSObject());
			answer.PutUtfString("senderUserId", player != null ? player.GetUtfString("userId") : s.User.Name);
			answer.PutUtfString("senderDisplayName", player != null ? player.GetUtfString("displayName") : s.User.Name);
			foreach (var m in room.Members)
				outbox.Add(m, SFSEvent.EXTENSION_RESPONSE, new Hashtable { { "cmd", cmd }, { "params", answer }, { "sourceRoom", room.Id }, { "packetId", -1L } });
			return true;
		}

		// {"data": {"configName": name, "configContent": base64 of the gzip'd shipped text}}
		static string ShippedConfig(string name)
		{
			string config = Resources.Load<TextAsset>("Config/" + name).text;
			var bytes = new MemoryStream();
			using (var gzip = new GZipStream(bytes, CompressionLevel.Optimal))
			{
				byte[] raw = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(config) ? "{}" : config);
				gzip.Write(raw, 0, raw.Length);
			}
			var data = new SFSObject();
			data.PutUtfString("configName", name);
			data.PutUtfString("configContent", Convert.ToBase64String(bytes.ToArray()));
			var answer = new SFSObject();
			answer.PutSFSObject("data", data);
			return answer.ToJson();
		}

		static void Package(ISFSObject answer)
		{
			if (!answer.ContainsKey("data") || !(answer.GetData("data").Data is ISFSObject)) return;
			string text = answer.GetSFSObject("data").ToJson();
			byte[] key = Encoding.UTF8.GetBytes(PackageKey), bytes = Encoding.UTF8.GetBytes(text);
			for (int i = 0; i < bytes.Length; i++) bytes[i] ^= key[i % key.Length];
			answer.PutByteArray("data", new ByteArray(bytes));
			using (var md5 = MD5.Create())
				answer.PutUtfString("checksum", BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text + PackageSalt))).Replace("-", "").ToLowerInvariant());
		}

		static void Echo(ISFSObject request, ISFSObject response)
		{
			if (request == null) return;
			foreach (string key in request.GetKeys())
				if (!response.ContainsKey(key)) response.Put(key, request.GetData(key));
		}

		// The client's view of a room: the Room object it already holds, or a new one.
		static Room RoomView(Session viewer, ServerRoom r)
		{
			return viewer.Client.GetRoomById(r.Id) ?? new SFSRoom(r.Id, r.Name);
		}

		// A client's own user is the one its LOGIN gave; others are its own copies.
		static User UserView(Session viewer, Session who, Room view)
		{
			if (viewer == who) return who.User;
			return view.GetUserById(who.User.Id) ?? new SFSUser(who.User.Id, who.User.Name);
		}

		ISFSObject ReadObject(Session s, string name)
		{
			string text = Read(name);
			string newPlayer = Path.Combine(AppContext.BaseDirectory, "NewPlayer", name);
			if (text == null && name == UserVariablesFile && File.Exists(newPlayer)) text = File.ReadAllText(newPlayer);
			if (text == null) return null;
			try { return SFSObject.NewFromJsonData(text); }
			catch (FormatException e)
			{
				s.Client.Logger.Error("Game server: " + name + ": " + e.Message);
				return null;
			}
		}

		// The text of a file in DataFolder, or null when there is none (or the name is not a plain file name).
		internal static string Read(string name)
		{
			string folder = DataFolder;
			if (string.IsNullOrEmpty(folder) || string.IsNullOrEmpty(name) || name.StartsWith(".")
				|| name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(new[] { '/', '\\' }) >= 0) return null;
			string path = Path.Combine(folder, name);
			return File.Exists(path) ? File.ReadAllText(path) : null;
		}
	}
}
