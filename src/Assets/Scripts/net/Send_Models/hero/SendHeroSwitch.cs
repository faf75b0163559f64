/*
 * Request that swaps the heroes at two positions in one team, under the caller's command id. The
 * short constructor leaves the team as Purpose.INVALID and both positions at -1.
 */
using Sfs2X.Entities.Data;

public class SendHeroSwitch : BaseReqModel
{
    public Purpose teamToSwitch = Purpose.INVALID;
    public int sourcePos = -1;
    public int destinationPos = -1;

    public SendHeroSwitch(CmdId cmdId) : base(cmdId)
    {
    }

    public SendHeroSwitch(CmdId cmdId, SendHeroSwitchObject heroSwitchObj) : base(cmdId)
    {
        this.teamToSwitch = heroSwitchObj.teamToSwitch;
        this.sourcePos = heroSwitchObj.sourcePos;
        this.destinationPos = heroSwitchObj.destinationPos;
    }    

    public override ISFSObject GetParams()
    {
        // The team enum is sent as its int value.
        param.PutInt("teamToSwitch", (int)teamToSwitch);
        param.PutInt("sourcePos", sourcePos);
        param.PutInt("destinationPos", destinationPos);
        return base.GetParams();
    }
}
