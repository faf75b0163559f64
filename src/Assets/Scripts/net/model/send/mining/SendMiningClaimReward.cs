using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendMiningClaimReward : BaseReqModel
	{
		private int mineId;

		public SendMiningClaimReward(int mineId) : base(CmdId.MINING_CLAIM_REWARD)
		{
			this.mineId = mineId;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("mineId", mineId);
			return base.GetParams();
		}
	}
}
