// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; the requests the client carries to the server stand-in.
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
	public interface IRequest { }

	public class LoginRequest : IRequest
	{
		public LoginRequest(string userName) : this(userName, null, null, null) { }
		public LoginRequest(string userName, string password) : this(userName, password, null, null) { }
		public LoginRequest(string userName, string password, string zoneName) : this(userName, password, zoneName, null) { }

		public LoginRequest(string userName, string password, string zoneName, ISFSObject parameters)
		{
			UserName = userName;
			Password = password;
			ZoneName = zoneName;
			Params = parameters;
		}

		public string UserName { get; private set; }
		public string Password { get; private set; }
		// SmartFox.Send fills it from the client's ConfigData when the request names no zone.
		public string ZoneName { get; internal set; }
		public ISFSObject Params { get; private set; }
	}

	public class LogoutRequest : IRequest { }

	public class JoinRoomRequest : IRequest
	{
		public JoinRoomRequest(object id) : this(id, null, null, false) { }
		public JoinRoomRequest(object id, string pass) : this(id, pass, null, false) { }
		public JoinRoomRequest(object id, string pass, int? roomIdToLeave) : this(id, pass, roomIdToLeave, false) { }

		// id: a room id (int), a room name (string) or a Room.
		public JoinRoomRequest(object id, string pass, int? roomIdToLeave, bool asSpect)
		{
			RoomId = -1;
			var room = id as Room;
			if (room != null) { RoomId = room.Id; RoomName = room.Name; }
			else if (id is int) RoomId = (int)id;
			else if (id is string) RoomName = (string)id;
			else throw new System.ArgumentException("JoinRoomRequest needs a room id, name or Room");
			Password = pass;
			RoomIdToLeave = roomIdToLeave;
			AsSpectator = asSpect;
		}

		public int RoomId { get; private set; }
		public string RoomName { get; private set; }
		public string Password { get; private set; }
		public int? RoomIdToLeave { get; private set; }
		public bool AsSpectator { get; private set; }
	}

	public class LeaveRoomRequest : IRequest
	{
		public LeaveRoomRequest() : this(null) { }
		public LeaveRoomRequest(Room room) { Room = room; }
		// null: the last joined room.
		public Room Room { get; internal set; }
	}

	public class ExtensionRequest : IRequest
	{
		public ExtensionRequest(string extCmd, ISFSObject parameters) : this(extCmd, parameters, null, false) { }
		public ExtensionRequest(string extCmd, ISFSObject parameters, Room room) : this(extCmd, parameters, room, false) { }

		public ExtensionRequest(string extCmd, ISFSObject parameters, Room room, bool useUDP)
		{
			if (string.IsNullOrEmpty(extCmd)) throw new System.ArgumentException("ExtensionRequest needs a command");
			Command = extCmd;
			Params = parameters ?? new SFSObject();
			Room = room;
			UseUDP = useUDP;
		}

		public string Command { get; private set; }
		public ISFSObject Params { get; private set; }
		public Room Room { get; private set; }
		public bool UseUDP { get; private set; }
	}

	public class PublicMessageRequest : IRequest
	{
		public PublicMessageRequest(string message) : this(message, null, null) { }
		public PublicMessageRequest(string message, ISFSObject parameters) : this(message, parameters, null) { }

		public PublicMessageRequest(string message, ISFSObject parameters, Room targetRoom)
		{
			Message = message;
			Params = parameters;
			Room = targetRoom;
		}

		public string Message { get; private set; }
		public ISFSObject Params { get; private set; }
		// null: the last joined room.
		public Room Room { get; internal set; }
	}

	// Sent by the lag monitor; a server may ignore it (the client times the round trip itself).
	public class PingPongRequest : IRequest { }
}
