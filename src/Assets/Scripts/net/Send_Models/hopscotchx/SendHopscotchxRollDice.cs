/*
 * Parameterless request sent under HOPSCOTCHX_ROLL_DICE; its payload is whatever the base class
 * provides.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendHopscotchxRollDice : BaseReq
    {
        public SendHopscotchxRollDice() : base(CmdId.HOPSCOTCHX_ROLL_DICE.ToString())
        {
        }
    }
}
