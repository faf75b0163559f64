namespace rot.net.model.send
{
	public class SendResetCrusade : BaseReqModel
	{
		public SendResetCrusade() : base(CmdId.RESET_CRUSADE)
		{
		}
	}
}
