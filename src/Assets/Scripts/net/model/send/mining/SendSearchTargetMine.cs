namespace rot.net.model.send
{
	public class SendSearchTargetMine : BaseReqModel
	{
		public SendSearchTargetMine() : base(CmdId.SEARCH_TARGET_MINE)
		{
		}
	}
}
