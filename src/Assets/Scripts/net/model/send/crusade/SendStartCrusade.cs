using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendStartCrusade : BaseReqModel
	{
		private int nodeId;

		public SendStartCrusade(int nodeId) : base(CmdId.START_CRUSADE)
		{
			this.nodeId = nodeId;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("nodeId", nodeId);
			return base.GetParams();
		}
	}
}
