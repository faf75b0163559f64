/*
 * Request that claims an achievement: it carries the ACHIEVEMENT_CLAIM command name and adds the
 * achievement id as an int to the base parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendAchievementClaim : BaseReq
    {
        private int achievementId;

        public SendAchievementClaim(int achievementId) : base(CmdId.ACHIEVEMENT_CLAIM.ToString())
        {
            this.achievementId = achievementId;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutInt("achievementId", achievementId);

            return param;
        }
    }
}
