/*
 * Logs the status of a failed random coupon sampling request and does nothing else; no popup is
 * shown.
 */
using drataTo.Utils.Core.Context;

namespace rot.command.Network.receive
{
    public class OnRandomCouponSamplingStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

        public OnRandomCouponSamplingStatusCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkApiStatusLog (status);
        }

    }
}
