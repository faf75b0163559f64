using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendSellHero : BaseReq
	{
		public int[] collectedHeroIds;

		public SendSellHero(string cmdId, int[] collectedHeroIds) : base(cmdId)
		{
			this.collectedHeroIds = collectedHeroIds;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutIntArray("collectedHeroIds", collectedHeroIds);
			return param;
		}
	}
}
