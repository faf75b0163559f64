using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendTwoOfAKindFlipCard : BaseReq
	{
		public int cardId;

		public SendTwoOfAKindFlipCard(int cardId) : base(CmdId.TWO_OF_A_KIND_FLIP_CARD.ToString())
		{
			this.cardId = cardId;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("cardId", cardId);
			return param;
		}
	}
}
