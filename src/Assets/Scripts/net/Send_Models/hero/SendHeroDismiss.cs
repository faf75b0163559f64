/*
 * Request that removes a collected hero from the team chosen by a Purpose value, sent under the
 * caller's command id.
 */
using Sfs2X.Entities.Data;

public class SendHeroDismiss : BaseReqModel
{
    public int collectedHeroId;

    public Purpose teamToDismiss;

    public SendHeroDismiss(CmdId cmdId) : base(cmdId)
    {
    }

    /// <summary>
    /// Copies both values from a SendHeroDismissObject.
    /// </summary>
    public SendHeroDismiss(CmdId cmdId, SendHeroDismissObject heroDismissObj) : base(cmdId)
    {
        this.collectedHeroId = heroDismissObj.collectedHeroId;
        this.teamToDismiss = heroDismissObj.teamToDismiss;
    }

    public override ISFSObject GetParams()
    {
        param.PutInt("collectedHeroId", collectedHeroId);
        // The Purpose enum is sent as its underlying int.
        param.PutInt("teamToDismiss", (int)teamToDismiss);
        return base.GetParams();
    }
}
