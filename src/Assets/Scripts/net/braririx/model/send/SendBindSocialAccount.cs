/*
 * Request that binds a social account. The token and network name are stored at construction and
 * added as strings on top of the base parameters. SocialNetwork gives read access to the stored
 * network name.
 */
using System;
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendBindSocialAccount : BaseReq
    {
        private string token;
        private string socialNetwork;

        public SendBindSocialAccount(string token, string socialNetwork) : base(CmdId.BIND_SOCIAL_ACCOUNT.ToString())
        {
            this.token = token;
            this.socialNetwork = socialNetwork;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutUtfString("token", token);
            param.PutUtfString("socialNetwork", socialNetwork);

            return param;
        }

        public String SocialNetwork
        {
            get { return socialNetwork; }
        }
    }
}
