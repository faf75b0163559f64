using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendTutorialSelectLeader : BaseReqModel
	{
		private int configHeroId;

		public SendTutorialSelectLeader(int configHeroId) : base(CmdId.TUTORIAL_SELECT_LEADER)
		{
			this.configHeroId = configHeroId;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("configHeroId", configHeroId);
			return base.GetParams();
		}
	}
}
