using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendUnlockHero : BaseReq
	{
		public int heroCollectedId;

		public SendUnlockHero(int heroCollectedId) : base(CmdId.UNLOCK_HERO.ToString())
		{
			this.heroCollectedId = heroCollectedId;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("heroCollectedId", heroCollectedId);
			return param;
		}
	}
}
