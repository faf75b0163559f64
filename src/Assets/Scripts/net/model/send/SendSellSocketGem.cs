using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	// Sells socket gems (by collect id, "sgci" as the fusion request names them); the answer lists the sold ones ("ssgci").
	public class SendSellSocketGem : BaseReq
	{
		public int[] collectedSocketGemIds;

		public SendSellSocketGem() : this(new int[0])
		{
		}

		public SendSellSocketGem(int[] collectedSocketGemIds) : base(CmdId.SELL_SOCKET_GEM.ToString())
		{
			this.collectedSocketGemIds = collectedSocketGemIds;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = new SFSObject();
			param.PutIntArray("sgci", collectedSocketGemIds);
			return param;
		}
	}
}
