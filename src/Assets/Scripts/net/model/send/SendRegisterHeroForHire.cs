using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendRegisterHeroForHire : BaseReqModel
	{
		private int collectedHeroId;

		public SendRegisterHeroForHire(int collectedHeroId) : base(CmdId.REGISTER_HERO_FOR_HIRE)
		{
			this.collectedHeroId = collectedHeroId;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("collectedHeroId", collectedHeroId);
			return base.GetParams();
		}
	}
}
