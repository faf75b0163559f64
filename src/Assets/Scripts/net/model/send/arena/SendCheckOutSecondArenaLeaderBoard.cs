/*
 * Request for the second arena leaderboard of one season. The SeasonId enum is stored and sent as
 * its underlying int under "seasonId", added to the base parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendCheckOutSecondArenaLeaderBoard : BaseReq
	{
        private SeasonId seasonId;

        public SendCheckOutSecondArenaLeaderBoard(SeasonId seasonId) : base(CmdId.CHECK_OUT_SECOND_ARENA_LEADER_BOARD.ToString())
        {
            this.seasonId = seasonId;
        }
        
        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutInt("seasonId", (int)seasonId);

            return param;
        }
    }
}
