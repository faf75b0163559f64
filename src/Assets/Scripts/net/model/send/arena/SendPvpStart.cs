using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendPvpStart : BaseReqModel
	{
		private string opponentId;

		public SendPvpStart(string opponentId) : base(CmdId.PVP_START_BATTLE)
		{
			this.opponentId = opponentId;
		}

		public override ISFSObject GetParams()
		{
			param.PutUtfString("opponentId", opponentId);
			return base.GetParams();
		}
	}
}
