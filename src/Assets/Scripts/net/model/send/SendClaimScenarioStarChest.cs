/*
 * Request that claims a scenario star chest; the chest id from the constructor is added as the int
 * "chestId" to the base parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendClaimScenarioStarChest : BaseReq
    {
        private int chestId;

        public SendClaimScenarioStarChest(int chestId) : base(CmdId.CLAIM_SCENARIO_STAR_CHEST.ToString())
        {
            this.chestId = chestId;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutInt("chestId", this.chestId);
            return param;
        }
    }
}
