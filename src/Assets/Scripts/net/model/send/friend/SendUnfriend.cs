using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendUnfriend : BaseReqModel
	{
		private string friendId;

		public SendUnfriend(string friendId) : base(CmdId.UNFRIEND)
		{
			this.friendId = friendId;
		}

		public override ISFSObject GetParams()
		{
			param.PutUtfString("friendId", friendId);
			return base.GetParams();
		}
	}
}
