using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendMiningReadDefenseRecord : BaseReqModel
	{
		private int recordId;

		public SendMiningReadDefenseRecord(int recordId) : base(CmdId.MINING_READ_DEFENSE_RECORD)
		{
			this.recordId = recordId;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("recordId", recordId);
			return base.GetParams();
		}
	}
}
