/*
 * Request that claims a quest reward, putting the quest id as the int "questId" on top of the base
 * parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendClaimQuestReward : BaseReq
    {
        private int questId;

        public SendClaimQuestReward(int questId) : base(CmdId.CLAIM_QUEST_REWARD.ToString())
        {
            this.questId = questId;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutInt("questId", questId);

            return param;
        }
    }
}
