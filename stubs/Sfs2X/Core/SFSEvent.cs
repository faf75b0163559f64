// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; events the client raises and their parameters.
using System.Collections;

namespace Sfs2X.Core
{
	public delegate void EventListenerDelegate(BaseEvent evt);

	public class BaseEvent
	{
		public BaseEvent(string type) : this(type, null) { }

		public BaseEvent(string type, Hashtable args)
		{
			Type = type;
			Params = args ?? new Hashtable();
		}

		public string Type { get; protected set; }
		public IDictionary Params { get; set; }
		public object Target { get; set; }

		public override string ToString() { return Type + " " + Params.Count + " params"; }
	}

	// Parameters by event (key: type). The server stand-in builds them; the client reads them.
	// CONNECTION: success bool, errorMessage string (on failure)
	// CONNECTION_LOST: reason string (ClientDisconnectionReason)
	// LOGIN: user User, zone string, data ISFSObject
	// LOGIN_ERROR, ROOM_JOIN_ERROR: errorCode short, errorMessage string
	// LOGOUT: zoneName string
	// ROOM_JOIN, ROOM_ADD, ROOM_REMOVE: room Room
	// USER_ENTER_ROOM, USER_EXIT_ROOM: user User, room Room
	// USER_VARIABLES_UPDATE: user User, changedVars ArrayList of variable names (set them on the user first)
	// ROOM_VARIABLES_UPDATE: room Room, changedVars ArrayList of variable names
	// PUBLIC_MESSAGE: sender User, room Room, message string, data ISFSObject
	// EXTENSION_RESPONSE: cmd string, params ISFSObject, sourceRoom int (-1: zone level), packetId long (-1)
	// PING_PONG: lagValue int (average round trip, ms)
	public class SFSEvent : BaseEvent
	{
		public const string CONNECTION = "connection";
		public const string CONNECTION_LOST = "connectionLost";
		public const string LOGIN = "login";
		public const string LOGIN_ERROR = "loginError";
		public const string LOGOUT = "logout";
		public const string ROOM_JOIN = "roomJoin";
		public const string ROOM_JOIN_ERROR = "roomJoinError";
		public const string ROOM_ADD = "roomAdd";
		public const string ROOM_REMOVE = "roomRemove";
		public const string USER_ENTER_ROOM = "userEnterRoom";
		public const string USER_EXIT_ROOM = "userExitRoom";
		public const string USER_VARIABLES_UPDATE = "userVariablesUpdate";
		public const string ROOM_VARIABLES_UPDATE = "roomVariablesUpdate";
		public const string PUBLIC_MESSAGE = "publicMessage";
		public const string EXTENSION_RESPONSE = "extensionResponse";
		public const string PING_PONG = "pingPong";

		public SFSEvent(string type) : base(type) { }
		public SFSEvent(string type, Hashtable args) : base(type, args) { }
	}
}
