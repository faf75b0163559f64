/*
 * Parameterless request sent under HOPSCOTCHX_RESET_MAP; the base class payload stays unchanged.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send {
    public class SendHopscotchResetMap : BaseReq {
        public SendHopscotchResetMap() : base(CmdId.HOPSCOTCHX_RESET_MAP.ToString()) {
        }
    }
}
