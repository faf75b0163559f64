using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendOpenCrusadeTreasure : BaseReqModel
	{
		private int nodeId;

		public SendOpenCrusadeTreasure(int nodeId) : base(CmdId.OPEN_TREASURE)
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
