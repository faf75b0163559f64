/*
 * Request that changes the player's display name, adding the new name as the "displayName" string
 * to the base parameters when they are built.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendChangeDisplayName : BaseReq
    {
        private string displayName;

        public SendChangeDisplayName(string displayName) : base(CmdId.CHANGE_DISPLAY_NAME.ToString())
        {
            this.displayName = displayName;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutUtfString("displayName", displayName);

            return param;
        }
    }
}
