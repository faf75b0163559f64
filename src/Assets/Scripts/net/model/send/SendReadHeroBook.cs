using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendReadHeroBook : BaseReqModel
	{
		private int[] configHeroIds;

		public SendReadHeroBook(int[] configHeroIds) : base(CmdId.READ_HERO_BOOK)
		{
			this.configHeroIds = configHeroIds;
		}

		public override ISFSObject GetParams()
		{
			param.PutIntArray("configHeroIds", configHeroIds);
			return base.GetParams();
		}
	}
}
