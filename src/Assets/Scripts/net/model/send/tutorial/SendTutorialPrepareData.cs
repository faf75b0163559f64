using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendTutorialPrepareData : BaseReqModel
	{
		private int step;

		public SendTutorialPrepareData(int step) : base(CmdId.TUTORIAL_PREPARE_DATA)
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
