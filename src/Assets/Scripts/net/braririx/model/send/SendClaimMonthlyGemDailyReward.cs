/*
 * Request for CLAIM_MONTHLY_GEM_DAILY_REWARD. It adds nothing, and its GetParams override only
 * returns the base parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
	public class SendClaimMonthlyGemDailyReward : BaseReq
	{
		public SendClaimMonthlyGemDailyReward() : base(CmdId.CLAIM_MONTHLY_GEM_DAILY_REWARD.ToString())
		{
		}

		public override Sfs2X.Entities.Data.ISFSObject GetParams()
		{
			return base.GetParams();
		}
	}
}
