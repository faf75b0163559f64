/*
 * Request for CLAIM_LEVEL_UP_GIFT_EVENT; GetParams adds the stored gift id as the int "giftId".
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendClaimLevelUpGiftEvent : BaseReq
    {
		private int giftId;

		public SendClaimLevelUpGiftEvent(int giftId) : base(CmdId.CLAIM_LEVEL_UP_GIFT_EVENT.ToString())
		{
			this.giftId = giftId;
		}

		public override Sfs2X.Entities.Data.ISFSObject GetParams()
		{
			var param = base.GetParams();
			param.PutInt("giftId", this.giftId);
			return param;
		}
	}
}
