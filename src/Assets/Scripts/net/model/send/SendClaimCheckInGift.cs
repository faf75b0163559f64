/*
 * Request that claims a check-in gift, writing the gift id as the int "giftId" on top of the base
 * parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendClaimCheckInGift : BaseReq
    {
        private int giftId;

        public SendClaimCheckInGift(int giftId) : base(CmdId.CLAIM_CHECK_IN_GIFT.ToString())
        {
            this.giftId = giftId;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutInt("giftId", giftId);

            return param;
        }
    }
}
