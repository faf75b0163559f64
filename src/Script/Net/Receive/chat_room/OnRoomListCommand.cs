/*
 * Stores the server's chat room list in ChatDataManager, then auto-joins rooms the player is not
 * yet in: a normal channel and, if the player has joined a guild, that guild's room.
 */
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.net;

namespace rot.command.Network.receive {
	public class OnRoomListCommand : Command {

		[Inject]
		public ISFSObject obj { get; set; }

		public override void Execute ()
		{
			ISFSArray arr = obj.GetSFSArray("roomList");
			ChatRoom[] rooms = LitJson2.JsonMapper.ToObject<ChatRoom[]>(ISFSArraySerializer.ToJson(arr));
			UnityEngine.DLog.Log("rooms " + LitJson2.JsonMapper.ToJson(rooms));

			ChatDataManager chat = Service.Get<ChatDataManager>();
			// Replaces the whole list, so rooms missing from this reply are dropped.
			chat.roomList = new System.Collections.Generic.List<ChatRoom>(rooms);

			// the chat's rooms: a normal channel with room left, and the player's guild's own room
			ChatRoom channel = chat.roomList.Find(r => r.userCount < r.capacity);
			// Find returns the first room in list order with userCount below capacity; if every
			// room is full, no normal join is sent.
			if (channel != null && chat.currentRoom[ChatGroupType.NORMAL] == null)
			{
				Service.Get<rot.main.datamanager.SignalManager>().sendJoinRoomSignal.Dispatch(new string[] { channel.name, null });
			}
			Assets.Scripts.net.model.userdata.Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
			if (guild != null && chat.currentRoom[ChatGroupType.GUILD] == null)
			{
				Service.Get<rot.main.datamanager.SignalManager>().sendJoinRoomSignal.Dispatch(new string[] { ChatUtils.GetGuildRoom(guild.id), null });
			}
		}
	}
}
