/*
 * Request under ENHANCE_HERO_SKILL that enhances a target hero's skill using a material hero.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send {

    public class SendEnhanceHeroSkill : BaseReq
    {
        int materialHeroCollectedId;
        int targetHeroCollectedId;

        public SendEnhanceHeroSkill(int materialHeroCollectedId, int targetHeroCollectedId) : base(CmdId.ENHANCE_HERO_SKILL.ToString())
        {
            this.materialHeroCollectedId = materialHeroCollectedId;
            this.targetHeroCollectedId = targetHeroCollectedId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Short keys are used here: mhci holds the material hero id and thci holds the target
            // hero id. Both are added to the base payload.
            param.PutInt("mhci", materialHeroCollectedId);
            param.PutInt("thci", targetHeroCollectedId);
            return param;
        }
    }
}
