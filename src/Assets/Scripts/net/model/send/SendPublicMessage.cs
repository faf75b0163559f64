using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendPublicMessage : BaseReq
	{
		public string roomName;
		public string message;
		public ISFSObject bundle;

		public SendPublicMessage(string roomName, string message, ISFSObject bundle) : base(CmdId.PUBLIC_MESSAGE.ToString())
		{
			this.roomName = roomName;
			this.message = message;
			this.bundle = bundle;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutUtfString("roomName", roomName);
			param.PutUtfString("message", message);
			param.PutSFSObject("bundle", bundle);
			return param;
		}
	}
}
