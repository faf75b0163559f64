// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; users, rooms and the client's room list.
using System.Collections.Generic;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities
{
	public interface User
	{
		int Id { get; }
		string Name { get; }
		int PlayerId { get; set; }
		bool IsItMe { get; set; }
		Dictionary<string, object> Properties { get; }
		UserVariable GetVariable(string name);
		bool ContainsVariable(string name);
		List<UserVariable> GetVariables();
		void SetVariable(UserVariable userVariable);
		void RemoveVariable(string name);
	}

	public interface Room
	{
		int Id { get; }
		string Name { get; }
		string GroupId { get; set; }
		bool IsGame { get; set; }
		bool IsJoined { get; set; }
		int MaxUsers { get; set; }
		int UserCount { get; }
		List<User> UserList { get; }
		Dictionary<string, object> Properties { get; }
		bool ContainsUser(User user);
		User GetUserById(int id);
		User GetUserByName(string name);
		void AddUser(User user);
		void RemoveUser(User user);
		RoomVariable GetVariable(string name);
		bool ContainsVariable(string name);
		List<RoomVariable> GetVariables();
		void SetVariable(RoomVariable roomVariable);
	}

	public class SFSUser : User
	{
		readonly Dictionary<string, UserVariable> vars = new Dictionary<string, UserVariable>();

		public SFSUser(int id, string name) : this(id, name, false) { }

		public SFSUser(int id, string name, bool isItMe)
		{
			Id = id;
			Name = name;
			IsItMe = isItMe;
			Properties = new Dictionary<string, object>();
		}

		public int Id { get; private set; }
		public string Name { get; private set; }
		public int PlayerId { get; set; }
		public bool IsItMe { get; set; }
		public Dictionary<string, object> Properties { get; private set; }

		public UserVariable GetVariable(string name) { UserVariable v; return vars.TryGetValue(name, out v) ? v : null; }
		public bool ContainsVariable(string name) { return vars.ContainsKey(name); }
		public List<UserVariable> GetVariables() { return new List<UserVariable>(vars.Values); }

		public void SetVariable(UserVariable userVariable)
		{
			if (userVariable.IsNull()) vars.Remove(userVariable.Name);
			else vars[userVariable.Name] = userVariable;
		}

		public void RemoveVariable(string name) { vars.Remove(name); }
		public override string ToString() { return "[User: " + Name + ", Id: " + Id + ", isMe: " + IsItMe + "]"; }
	}

	public class SFSRoom : Room
	{
		readonly List<User> users = new List<User>();
		readonly Dictionary<string, RoomVariable> vars = new Dictionary<string, RoomVariable>();

		public SFSRoom(int id, string name) : this(id, name, "default") { }

		public SFSRoom(int id, string name, string groupId)
		{
			Id = id;
			Name = name;
			GroupId = groupId;
			Properties = new Dictionary<string, object>();
		}

		public int Id { get; private set; }
		public string Name { get; private set; }
		public string GroupId { get; set; }
		public bool IsGame { get; set; }
		public bool IsJoined { get; set; }
		public int MaxUsers { get; set; }
		public int UserCount { get { return users.Count; } }
		public List<User> UserList { get { return new List<User>(users); } }
		public Dictionary<string, object> Properties { get; private set; }

		public bool ContainsUser(User user) { return users.Contains(user); }
		public User GetUserById(int id) { return users.Find(u => u.Id == id); }
		public User GetUserByName(string name) { return users.Find(u => u.Name == name); }

		public void AddUser(User user)
		{
			if (user != null && GetUserById(user.Id) == null) users.Add(user);
		}

		public void RemoveUser(User user)
		{
			if (user != null) users.RemoveAll(u => u.Id == user.Id);
		}

		public RoomVariable GetVariable(string name) { RoomVariable v; return vars.TryGetValue(name, out v) ? v : null; }
		public bool ContainsVariable(string name) { return vars.ContainsKey(name); }
		public List<RoomVariable> GetVariables() { return new List<RoomVariable>(vars.Values); }

		public void SetVariable(RoomVariable roomVariable)
		{
			if (roomVariable.IsNull()) vars.Remove(roomVariable.Name);
			else vars[roomVariable.Name] = roomVariable;
		}

		public override string ToString() { return "[Room: " + Name + ", Id: " + Id + ", GroupId: " + GroupId + "]"; }
	}

	public class SFSRoomManager
	{
		readonly List<Room> rooms = new List<Room>();

		public void AddRoom(Room room)
		{
			lock (rooms) if (room != null && !rooms.Exists(r => r.Id == room.Id)) rooms.Add(room);
		}

		public void RemoveRoom(Room room)
		{
			lock (rooms) if (room != null) rooms.RemoveAll(r => r.Id == room.Id);
		}

		public bool ContainsRoom(Room room) { lock (rooms) return room != null && rooms.Exists(r => r.Id == room.Id); }
		public Room GetRoomById(int id) { lock (rooms) return rooms.Find(r => r.Id == id); }
		public Room GetRoomByName(string name) { lock (rooms) return rooms.Find(r => r.Name == name); }
		public List<Room> GetRoomList() { lock (rooms) return new List<Room>(rooms); }
		public List<Room> GetJoinedRooms() { lock (rooms) return rooms.FindAll(r => r.IsJoined); }

		public void Clear() { lock (rooms) rooms.Clear(); }
	}
}
