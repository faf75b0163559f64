using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendScrollSummoning : BaseReqModel
	{
		private int scrollCollectedId;

		public SendScrollSummoning(int scrollCollectedId) : base(CmdId.SCROLL_SUMMONING)
		{
			this.scrollCollectedId = scrollCollectedId;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("scrollCollectedId", scrollCollectedId);
			return base.GetParams();
		}
	}
}
