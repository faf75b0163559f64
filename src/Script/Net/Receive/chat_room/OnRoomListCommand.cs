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

			Service.Get<ChatDataManager>().roomList = new System.Collections.Generic.List<ChatRoom>(rooms);
		}
	}
}
