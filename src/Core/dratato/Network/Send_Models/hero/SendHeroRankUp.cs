/*
 * Request that raises the rank of one collected hero under HERO_RANK_UP, sending its id as
 * collectHeroId on top of the base payload.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendHeroRankUp : BaseReq
    {
        int collectHeroId;

        public SendHeroRankUp(int collectHeroId) : base(CmdId.HERO_RANK_UP.ToString())
        {
            this.collectHeroId = collectHeroId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("collectHeroId", collectHeroId);
            return param;
        }
    }
}
