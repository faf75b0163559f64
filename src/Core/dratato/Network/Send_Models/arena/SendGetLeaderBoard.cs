/*
 * Parameterless request sent under PVP_LEADER_BOARD, relying entirely on the base payload.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendGetLeaderBoard : BaseReq
	{
        public SendGetLeaderBoard() : base(CmdId.PVP_LEADER_BOARD.ToString())
        {
            
        }
	}

}
