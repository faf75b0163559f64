using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendSearchUser : BaseReqModel
	{
		private string displayName;

		public SendSearchUser(string displayName) : base(CmdId.SEARCH_USER)
		{
			this.displayName = displayName;
		}

		public override ISFSObject GetParams()
		{
			param.PutUtfString("displayName", displayName);
			return base.GetParams();
		}
	}
}
