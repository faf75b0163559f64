using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendReadMessage : BaseReqModel
	{
		private int messageId;

		public SendReadMessage(int messageId) : base(CmdId.READ_MESSAGE)
		{
			this.messageId = messageId;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("messageId", messageId);
			return base.GetParams();
		}
	}
}
