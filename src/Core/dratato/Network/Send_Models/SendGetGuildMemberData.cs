/*
 * Request for guild member data under GET_GUILD_MEMBERS_DATA. It sends only the base payload and
 * carries an optional onSuccess callback that is not serialized.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendGetGuildMembersData : BaseReq
	{
        public EventDelegate onSuccess;
        public SendGetGuildMembersData(EventDelegate onSuccess = null) : base(CmdId.GET_GUILD_MEMBERS_DATA.ToString())
        {
            this.onSuccess = onSuccess;
        }
        
		public override ISFSObject GetParams()
		{
			return base.GetParams();
		}
	}
}
