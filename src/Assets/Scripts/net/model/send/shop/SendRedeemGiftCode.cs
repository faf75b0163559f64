using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendRedeemGiftCode : BaseReqModel
	{
		private string code;

		public SendRedeemGiftCode(string code) : base(CmdId.REDEEM_GIFT_CODE)
		{
			this.code = code;
		}

		public override ISFSObject GetParams()
		{
			param.PutUtfString("code", code);
			return base.GetParams();
		}
	}
}
