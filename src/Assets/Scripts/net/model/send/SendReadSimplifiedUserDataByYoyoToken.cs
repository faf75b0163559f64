using core.drataTo.Network;

namespace rot.net.model.send
{
	// Asks for the simplified user data of the signed-in account.
	public class SendReadSimplifiedUserDataByYoyoToken : BaseReq
	{
		public SendReadSimplifiedUserDataByYoyoToken() : base(CmdId.READ_SIMPLIFIED_USER_DATA.ToString())
		{
		}
	}
}
