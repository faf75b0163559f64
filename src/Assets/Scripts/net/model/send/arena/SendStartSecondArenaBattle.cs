namespace rot.net.model.send
{
	public class SendStartSecondArenaBattle : BaseReqModel
	{
		public SendStartSecondArenaBattle() : base(CmdId.START_SECOND_ARENA_BATTLE)
		{
		}
	}
}
