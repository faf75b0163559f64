using core.drataTo.Network;

namespace rot.net.model.send
{
	// Asks the server to draw a random coupon.
	public class SendRandomCouponSampling : BaseReq
	{
		public SendRandomCouponSampling() : base(CmdId.RANDOM_COUPON_SAMPLING.ToString())
		{
		}
	}
}
