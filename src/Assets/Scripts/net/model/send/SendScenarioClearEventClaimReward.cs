using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendScenarioClearEventClaimReward : BaseReqModel
	{
		private int rewardId;

		public SendScenarioClearEventClaimReward(int rewardId) : base(CmdId.CLAIM_SCENARIO_CLEAR_EVENT_REWARD)
		{
			this.rewardId = rewardId;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("rewardId", rewardId);
			return base.GetParams();
		}
	}
}
