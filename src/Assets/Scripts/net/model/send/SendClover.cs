/*
 * Request that sends a clover to a friend, adding the friend id as the string "friendId" to the
 * base parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendClover : BaseReq
    {
        private string friendId;
        public SendClover(string friendId) : base(CmdId.SEND_CLOVER.ToString())
        {
            this.friendId = friendId;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutUtfString("friendId", friendId);
            return param;
        }
    }
}
