/*
 * Request that places a collected hero at a position in a team, under the caller's command id. All
 * three ints default to -1 when the short constructor is used.
 */
using Sfs2X.Entities.Data;

public class SendHeroAdd : BaseReqModel
{
    public int collectedHeroId = -1;
    public int positionToAdd = -1;
    public int teamToAdd = -1;

    public SendHeroAdd(CmdId cmdId) : base(cmdId)
    {
    }

    /// <summary>
    /// Stores the arguments, in order, as collectedHeroId, positionToAdd and teamToAdd.
    /// </summary>
    public SendHeroAdd(CmdId cmdId, int result, int goldAmount, int battleId) : base(cmdId)
    {
        this.collectedHeroId = result;
        this.positionToAdd = goldAmount;
        this.teamToAdd = battleId;
    }

    public override ISFSObject GetParams()
    {
        param.PutInt("collectedHeroId", collectedHeroId);
        param.PutInt("positionToAdd", positionToAdd);
        param.PutInt("teamToAdd", (int)teamToAdd);
        return base.GetParams();
    }
}
