/*
 * Request that upgrades one collected hero with a list of material hero ids. The command id string
 * comes from the caller, so this class serves whichever command is passed in.
 */
using Sfs2X.Entities.Data;
using core.drataTo.Network;

public class SendHeroUpgrade : BaseReq
{
    public int collectedHeroId;
    public int[] materialCollectedHeroIds;

    public SendHeroUpgrade(int collectedHeroId, int[] materialCollectedHeroIds, string cmdId) : base(cmdId)
    {
        this.collectedHeroId = collectedHeroId;
        this.materialCollectedHeroIds = materialCollectedHeroIds;
    }

    public override ISFSObject GetParams()
    {
        // Built on a new SFSObject, so nothing from the base GetParams is included.
        ISFSObject param = new SFSObject();
        param.PutInt("collectedHeroId", collectedHeroId);
        param.PutIntArray("materialCollectedHeroIds", materialCollectedHeroIds);
        

        return param;
    }
}
