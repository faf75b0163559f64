using core.drataTo.Network;

namespace rot.net.model.send
{
	// Switches the main screen theme; no caller in the game fills it in yet, so it carries the command alone.
	public class SendSwithThemeRequestData : BaseReq
	{
		public SendSwithThemeRequestData() : base(CmdId.SWITCH_THEME.ToString())
		{
		}
	}
}
