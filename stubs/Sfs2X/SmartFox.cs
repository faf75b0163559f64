// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; the client, talking to an in-process server stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Util;

namespace Sfs2X
{
	// The one seam to the game's server stand-in. No network is used: set SmartFox.Server before
	// Connect. Connect refuses the connection by throwing. Handle gets every request the client sends
	// (LoginRequest, LogoutRequest, JoinRoomRequest, LeaveRoomRequest, ExtensionRequest,
	// PublicMessageRequest, PingPongRequest; ignore what you don't serve) and answers, now or later and
	// from any thread, with client.DispatchEvent(new SFSEvent(type, params)) (see SFSEvent for params).
	public interface ISFSServer
	{
		void Connect(SmartFox client);
		void Handle(SmartFox client, IRequest request);
		void Disconnect(SmartFox client);
	}

	public class SmartFox
	{
		public static ISFSServer Server { get; set; }

		readonly object sync = new object();
		readonly Queue<BaseEvent> queue = new Queue<BaseEvent>();
		readonly Dictionary<string, EventListenerDelegate> listeners = new Dictionary<string, EventListenerDelegate>();
		ISFSServer server;

		bool lagOn;
		int lagInterval = 4, lagQueueSize = 10;
		readonly List<int> lagValues = new List<int>();
		readonly Stopwatch lagClock = new Stopwatch();

		public SmartFox() : this(false) { }

		public SmartFox(bool debug)
		{
			Logger = new Logger(this);
			Debug = debug;
			ThreadSafeMode = true;
			RoomManager = new SFSRoomManager();
		}

		public string Version { get { return "2.x (stand-in)"; } }
		public Logger Logger { get; private set; }
		public bool ThreadSafeMode { get; set; }
		public ConfigData Config { get; set; }
		public string CurrentIp { get; private set; }
		public int CurrentPort { get; private set; }
		public string CurrentZone { get; private set; }
		public bool IsConnected { get; private set; }
		public bool IsConnecting { get; private set; }
		public User MySelf { get; set; }
		public Room LastJoinedRoom { get; set; }
		public SFSRoomManager RoomManager { get; private set; }
		public List<Room> RoomList { get { return RoomManager.GetRoomList(); } }
		public List<Room> JoinedRooms { get { return RoomManager.GetJoinedRooms(); } }
		public Room GetRoomById(int id) { return RoomManager.GetRoomById(id); }
		public Room GetRoomByName(string name) { return RoomManager.GetRoomByName(name); }

		public bool Debug
		{
			get { return Logger.LoggingLevel == LogLevel.DEBUG; }
			set { Logger.LoggingLevel = value ? LogLevel.DEBUG : LogLevel.WARN; }
		}

		public void Connect() { Connect(Config); }
		public void Connect(string host) { Connect(host, Config != null ? Config.Port : 9933); }

		public void Connect(ConfigData cfg)
		{
			if (cfg == null) throw new ArgumentException("Connect() needs a ConfigData (Config or argument)");
			Config = cfg;
			if (cfg.Debug) Debug = true;
			Connect(cfg.Host, cfg.Port);
		}

		public void Connect(string host, int port)
		{
			if (IsConnected || IsConnecting)
			{
				Logger.Warn("Already connected or connecting");
				return;
			}
			if (Config == null) Config = new ConfigData { Host = host, Port = port };
			CurrentIp = host;
			CurrentPort = port;
			var srv = Server;
			if (srv == null)
			{
				Fail("No server: SmartFox.Server is not set (the stand-in uses no network)");
				return;
			}
			IsConnecting = true;
			try { srv.Connect(this); }
			catch (Exception e)
			{
				IsConnecting = false;
				Fail("Connection refused: " + e.Message);
				return;
			}
			lock (sync) server = srv;
			IsConnecting = false;
			IsConnected = true;
			Logger.Info("Connected to " + host + ":" + port);
			DispatchEvent(new SFSEvent(SFSEvent.CONNECTION, new Hashtable { { "success", true } }));
		}

		void Fail(string message)
		{
			Logger.Warn(message);
			DispatchEvent(new SFSEvent(SFSEvent.CONNECTION, new Hashtable { { "success", false }, { "errorMessage", message } }));
		}

		public void Disconnect()
		{
			ISFSServer srv;
			lock (sync) srv = server;
			if (!IsConnected || srv == null) return;
			try { srv.Disconnect(this); }
			finally
			{
				DispatchEvent(new SFSEvent(SFSEvent.CONNECTION_LOST, new Hashtable { { "reason", ClientDisconnectionReason.MANUAL } }));
			}
		}

		public void Send(IRequest request)
		{
			ISFSServer srv;
			lock (sync) srv = server;
			if (!IsConnected || srv == null)
			{
				Logger.Warn("Not connected: can't send " + request.GetType().Name);
				return;
			}
			var login = request as LoginRequest;
			if (login != null && string.IsNullOrEmpty(login.ZoneName) && Config != null) login.ZoneName = Config.Zone;
			var leave = request as LeaveRoomRequest;
			if (leave != null && leave.Room == null) leave.Room = LastJoinedRoom;
			var msg = request as PublicMessageRequest;
			if (msg != null && msg.Room == null) msg.Room = LastJoinedRoom;
			Logger.Debug("Send " + request.GetType().Name + (request is ExtensionRequest ? " " + ((ExtensionRequest)request).Command : ""));
			srv.Handle(this, request);
		}

		// Called by the server stand-in (any thread). The client's own state (MySelf, rooms, connection)
		// changes at once; listeners hear the event on ProcessEvents (ThreadSafeMode) or right away.
		public void DispatchEvent(BaseEvent evt)
		{
			evt.Target = this;
			lock (sync)
			{
				Apply(evt);
				if (ThreadSafeMode)
				{
					queue.Enqueue(evt);
					return;
				}
			}
			Raise(evt);
		}

		public void ProcessEvents()
		{
			TickLagMonitor();
			int n;
			lock (sync) n = queue.Count;
			for (int i = 0; i < n; i++)
			{
				BaseEvent e;
				lock (sync)
				{
					if (queue.Count == 0) return;
					e = queue.Dequeue();
				}
				Raise(e);
			}
		}

		void Raise(BaseEvent evt)
		{
			EventListenerDelegate d;
			lock (sync) listeners.TryGetValue(evt.Type, out d);
			if (d != null) d(evt);
		}

		void Apply(BaseEvent evt)
		{
			var p = evt.Params;
			var room = p["room"] as Room;
			var user = p["user"] as User;
			switch (evt.Type)
			{
				case SFSEvent.LOGIN:
					MySelf = user;
					if (user != null) user.IsItMe = true;
					CurrentZone = p["zone"] as string;
					break;
				case SFSEvent.LOGOUT:
					ClearSession();
					break;
				case SFSEvent.CONNECTION_LOST:
					IsConnected = false;
					server = null;
					lagOn = false;
					ClearSession();
					break;
				case SFSEvent.ROOM_ADD:
					RoomManager.AddRoom(room);
					break;
				case SFSEvent.ROOM_REMOVE:
					RoomManager.RemoveRoom(room);
					if (LastJoinedRoom != null && room != null && LastJoinedRoom.Id == room.Id) LastJoinedRoom = null;
					break;
				case SFSEvent.ROOM_JOIN:
					if (room == null) break;
					RoomManager.AddRoom(room);
					room.IsJoined = true;
					if (MySelf != null) room.AddUser(MySelf);
					LastJoinedRoom = room;
					break;
				case SFSEvent.USER_ENTER_ROOM:
					if (room != null) room.AddUser(user);
					break;
				case SFSEvent.USER_EXIT_ROOM:
					if (room == null || user == null) break;
					room.RemoveUser(user);
					if (MySelf != null && user.Id == MySelf.Id)
					{
						room.IsJoined = false;
						if (LastJoinedRoom != null && LastJoinedRoom.Id == room.Id)
						{
							var joined = RoomManager.GetJoinedRooms();
							LastJoinedRoom = joined.Count > 0 ? joined[joined.Count - 1] : null;
						}
					}
					break;
			}
		}

		void ClearSession()
		{
			MySelf = null;
			LastJoinedRoom = null;
			CurrentZone = null;
			RoomManager.Clear();
		}

		public void AddEventListener(string eventType, EventListenerDelegate listener)
		{
			lock (sync)
			{
				EventListenerDelegate d;
				listeners.TryGetValue(eventType, out d);
				listeners[eventType] = d + listener;
			}
		}

		public void RemoveEventListener(string eventType, EventListenerDelegate listener)
		{
			lock (sync)
			{
				EventListenerDelegate d;
				if (listeners.TryGetValue(eventType, out d)) listeners[eventType] = d - listener;
			}
		}

		public void RemoveAllEventListeners()
		{
			lock (sync) listeners.Clear();
		}

		public void AddLogListener(LogLevel level, EventListenerDelegate listener) { Logger.AddEventListener(level, listener); }
		public void RemoveLogListener(LogLevel level, EventListenerDelegate listener) { Logger.RemoveEventListener(level, listener); }

		// Lag monitor: every interval seconds (checked on ProcessEvents) a PingPongRequest goes to the
		// server; the time the server takes over it is the lag, and PING_PONG carries the average of
		// the last queueSize values.
		public void EnableLagMonitor(bool enabled) { EnableLagMonitor(enabled, 4, 10); }
		public void EnableLagMonitor(bool enabled, int interval) { EnableLagMonitor(enabled, interval, 10); }

		public void EnableLagMonitor(bool enabled, int interval, int queueSize)
		{
			lagOn = enabled;
			lagInterval = Math.Max(1, interval);
			lagQueueSize = Math.Max(1, queueSize);
			lagValues.Clear();
			lagClock.Restart();
		}

		void TickLagMonitor()
		{
			ISFSServer srv;
			lock (sync) srv = server;
			if (!lagOn || !IsConnected || srv == null || lagClock.Elapsed.TotalSeconds < lagInterval) return;
			lagClock.Restart();
			var sw = Stopwatch.StartNew();
			try { srv.Handle(this, new PingPongRequest()); }
			catch (Exception e) { Logger.Warn("Lag monitor: " + e.Message); }
			lagValues.Add((int)sw.ElapsedMilliseconds);
			while (lagValues.Count > lagQueueSize) lagValues.RemoveAt(0);
			int sum = 0;
			foreach (int v in lagValues) sum += v;
			DispatchEvent(new SFSEvent(SFSEvent.PING_PONG, new Hashtable { { "lagValue", sum / lagValues.Count } }));
		}
	}
}
