/*
 * Request that replaces a team's hero list with collectedHeroIds, sent under the caller's command
 * id.
 */
using Sfs2X.Entities.Data;

public class SendHeroUpdateTeam : BaseReqModel
{
    public int[] collectedHeroIds;
    public int teamToUpdate = -1;

    /// <summary>
    /// This constructor leaves collectedHeroIds null and teamToUpdate at -1 until they are
    /// assigned.
    /// </summary>
    public SendHeroUpdateTeam(CmdId cmdId) : base(cmdId)
    {
    }

    public override ISFSObject GetParams()
    {
        param.PutIntArray("collectedHeroIds", collectedHeroIds);
        param.PutInt("teamToUpdate", teamToUpdate);

        return base.GetParams();
    }

    public SendHeroUpdateTeam(CmdId cmdId, int[] collectedHeroIds, int teamToUpdate) : base(cmdId)
    {
        this.collectedHeroIds = collectedHeroIds;
        this.teamToUpdate = teamToUpdate;
    }
}
