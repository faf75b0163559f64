/*
 * Request for CHECK_IN_GUILD with no fields of its own; it relies wholly on the base class.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
	public class SendCheckInGuild : BaseReq
    {
		public SendCheckInGuild() : base(CmdId.CHECK_IN_GUILD.ToString())
        {
        }
    }
}
