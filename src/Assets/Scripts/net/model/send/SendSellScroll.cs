using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendSellScroll : BaseReq
	{
		public int collectedScrollId;
		public int quantity;

		public SendSellScroll(int collectedScrollId, int quantity) : base(CmdId.SELL_SCROLL.ToString())
		{
			this.collectedScrollId = collectedScrollId;
			this.quantity = quantity;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("collectedScrollId", collectedScrollId);
			param.PutInt("quantity", quantity);
			return param;
		}
	}
}
