using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendPvpEnd : BaseReqModel
	{
		private bool result;
		private string battleId;
		private int elapsedFrames;

		public SendPvpEnd(bool result, string battleId, int elapsedFrames) : base(CmdId.PVP_END_BATTLE)
		{
			this.result = result;
			this.battleId = battleId;
			this.elapsedFrames = elapsedFrames;
		}

		public override ISFSObject GetParams()
		{
			param.PutBool("result", result);
			param.PutUtfString("battleId", battleId);
			param.PutInt("elapsedFrames", elapsedFrames);
			return base.GetParams();
		}
	}
}
