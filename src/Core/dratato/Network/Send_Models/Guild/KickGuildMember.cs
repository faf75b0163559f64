/*
 * Request under KICK_GUILD_MEMBER that removes a member from the guild. The member is named by a
 * user id string added to the base payload.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendKickGuildMember : BaseReq
    {
        string memberUserId;

        public SendKickGuildMember(string memberUserId) : base(CmdId.KICK_GUILD_MEMBER.ToString())
        {
            this.memberUserId = memberUserId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("memberUserId", memberUserId);
            return param;
        }
    }
}
