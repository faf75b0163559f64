/*
 * Request that claims a gem accumulation event reward, adding the accumulation config id as an int
 * to the base parameters under "accumulationConfigId".
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
	public class SendClaimGemAccumulationEventReward : BaseReq
    {
		private int accumulationConfigId;

        public SendClaimGemAccumulationEventReward(int accumulationConfigId) : base(CmdId.CLAIM_GEM_ACCUMULATION_EVENT_REWARD.ToString())
        {
			this.accumulationConfigId = accumulationConfigId;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
			var param = base.GetParams();
			param.PutInt("accumulationConfigId", this.accumulationConfigId);
			return param;
        }
	}
}
