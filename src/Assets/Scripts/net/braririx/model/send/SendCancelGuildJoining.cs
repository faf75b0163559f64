/*
 * Request that cancels a guild join request: the request id given to the constructor is added as
 * the string "requestId" to the base parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendCancelGuildJoining : BaseReq
    {
        private string requestId;

        public SendCancelGuildJoining(string requestId) : base(CmdId.CANCEL_GUILD_JOINING_REQUEST.ToString())
        {
            this.requestId = requestId;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutUtfString("requestId", requestId);

            return param;
        }
    }
}
