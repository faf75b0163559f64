/*
 * Request under JOIN_ROOM that joins one room and can optionally leave another.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;
using UnityEngine;

namespace rot.net.model.send {
	public class SendJoinRoom : global::core.drataTo.Network.BaseReq {
		
		public SendJoinRoom(string roomToJoin, string roomToLeave = null) : base(CmdId.JOIN_ROOM.ToString()) {
			this.roomToJoin = roomToJoin;
			// A missing room to leave becomes an empty string, so both keys are always written and
			// neither is null.
			this.roomToLeave = roomToLeave == null ? string.Empty : roomToLeave;
		}
		
		public override ISFSObject GetParams() {
			ISFSObject param = base.GetParams();
			param.PutUtfString("roomToJoin", roomToJoin);
			param.PutUtfString("roomToLeave", roomToLeave);
			return param;
		}
		
		string roomToJoin;
		string roomToLeave;
	}
}
