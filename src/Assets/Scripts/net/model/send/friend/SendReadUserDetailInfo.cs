using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendReadUserDetailInfo : BaseReqModel
	{
		private string userId;

		public SendReadUserDetailInfo(string userId) : base(CmdId.READ_USER_DETAIL_INFO)
		{
			this.userId = userId;
		}

		public override ISFSObject GetParams()
		{
			param.PutUtfString("userId", userId);
			return base.GetParams();
		}
	}
}
