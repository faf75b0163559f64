namespace rot.net.model.send
{
	public class SendSuggestFriend : BaseReqModel
	{
		public SendSuggestFriend() : base(CmdId.SUGGEST_FRIEND)
		{
		}
	}
}
