using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendResposeFriendRequest : BaseReqModel
	{
		private bool accept;
		private string fromUserId;

		public SendResposeFriendRequest(bool accept, string fromUserId) : base(CmdId.RESPONSE_FRIEND_REQUEST)
		{
			this.accept = accept;
			this.fromUserId = fromUserId;
		}

		public override ISFSObject GetParams()
		{
			param.PutBool("accept", accept);
			param.PutUtfString("fromUserId", fromUserId);
			return base.GetParams();
		}
	}
}
