/*
 * Request that claims a quest serial reward: the id given at construction is added as the int
 * "questSerialId" to the base parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendClaimQuestSerialReward : BaseReq
    {
        private int questSerialId;

        public SendClaimQuestSerialReward(int questSerialId) : base(CmdId.CLAIM_QUEST_SERIAL_REWARD.ToString())
        {
            this.questSerialId = questSerialId;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutInt("questSerialId", questSerialId);

            return param;
        }
    }
}
