/*
 * Request that disassembles one collected hero under DISASSEMBLE_HERO; collectedHeroId is added as
 * an int to the base payload.
 */
using Sfs2X.Entities.Data;
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendDisassembleHero : BaseReq
    {
        private int collectedHeroId;

        public SendDisassembleHero(int collectedHeroId) : base(CmdId.DISASSEMBLE_HERO.ToString())
        {
            this.collectedHeroId = collectedHeroId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("collectedHeroId", collectedHeroId);
            return param;
        }
    }
}
