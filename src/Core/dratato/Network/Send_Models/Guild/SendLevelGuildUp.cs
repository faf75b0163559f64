/*
 * Parameterless request sent under LEVEL_GUILD_UP, using the base payload unchanged.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendLevelGuildUp : BaseReq
	{
		public SendLevelGuildUp() : base(CmdId.LEVEL_GUILD_UP.ToString())
		{
		}
	}
}
