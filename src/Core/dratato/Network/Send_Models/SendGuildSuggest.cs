/*
 * Request for guild suggestions under GUILD_SUGGEST; GetParams passes the base payload through
 * untouched.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendGuildSuggest : BaseReq
	{
        public SendGuildSuggest() : base(CmdId.GUILD_SUGGEST.ToString())
        {
        }

		public override ISFSObject GetParams()
		{
			return base.GetParams();
		}
	}
}
