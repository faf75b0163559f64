using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendPromoteGuildMember : BaseReq
	{
		public string memberUserId;

		public SendPromoteGuildMember(string memberUserId) : base(CmdId.PROMOTE_GUILD_MEMBER.ToString())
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
