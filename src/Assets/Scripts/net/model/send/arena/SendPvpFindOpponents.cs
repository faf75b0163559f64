namespace rot.net.model.send
{
	public class SendPvpFindOpponents : BaseReqModel
	{
		public SendPvpFindOpponents() : base(CmdId.PVP_FIND_OPPONENTS)
		{
		}
	}
}
