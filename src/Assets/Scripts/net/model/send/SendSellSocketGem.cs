using core.drataTo.Network;

namespace rot.net.model.send
{
	// Sells socket gems; no caller in the game fills it in yet, so it carries the command alone.
	public class SendSellSocketGem : BaseReq
	{
		public SendSellSocketGem() : base(CmdId.SELL_SOCKET_GEM.ToString())
		{
		}
	}
}
