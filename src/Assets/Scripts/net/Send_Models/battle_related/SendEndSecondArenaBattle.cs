/*
 * Request that ends a second-arena battle under END_SECOND_ARENA_BATTLE; it adds the session id
 * and a win flag to the inherited param.
 */
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendEndSecondArenaBattle : BaseReqModel
    {
        private string sessionId;
        private bool win;

        public SendEndSecondArenaBattle(string sessionId, bool win) : base(CmdId.END_SECOND_ARENA_BATTLE)
        {
            this.sessionId = sessionId;
            this.win = win;
        }

        public override ISFSObject GetParams()
        {
            param.PutUtfString("sessionId", sessionId);
            param.PutBool("win", win);
            ISFSObject ret = base.GetParams();
            return ret;
        }
    }
}
