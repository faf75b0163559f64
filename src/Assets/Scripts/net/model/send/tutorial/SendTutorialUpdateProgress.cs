using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendTutorialUpdateProgress : BaseReqModel
	{
		private int step;

		public SendTutorialUpdateProgress(int step) : base(CmdId.TUTORIAL_UPDATE_PROGRESS)
		{
			this.step = step;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("step", step);
			return base.GetParams();
		}
	}
}
