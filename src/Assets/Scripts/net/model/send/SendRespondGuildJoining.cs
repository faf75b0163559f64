using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	// A guild officer's answer to a joining request: accept or refuse it.
	public class SendRespondGuildJoining : BaseReq
	{
		private string requestId;
		private bool accept;

		public SendRespondGuildJoining(string requestId, bool accept) : base(CmdId.RESPOND_GUILD_JOINING_REQUEST.ToString())
		{
			this.requestId = requestId;
			this.accept = accept;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutUtfString("requestId", requestId);
			param.PutBool("accept", accept);
			return param;
		}
	}
}
