using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command
{
	// Starts a store purchase of the product. The developer payload names the purchase's source ("<source>_<user>_<time>")
	// so that IAP_SUCCESS can say what it was for. The store answers through the payment service; the billing stand-in
	// takes no payment and ends it unpaid (OnIAPValidationFailSignal).
	public class BuyIAPCmd : Command
	{
		[Inject]
		public BuyIAPParameter parameter { get; set; }

		[Inject]
		public IPaymentService paymentService { get; set; }

		public override void Execute()
		{
			if (parameter == null || string.IsNullOrEmpty(parameter.sku))
			{
				return;
			}
			UserData user = Service.Get<UserData>();
			string userId = user != null ? user.userId : string.Empty;
			string payload = string.Format("{0}_{1}_{2}", (int)parameter.source, userId, System.DateTime.UtcNow.Ticks);
			GameLog.Log("buy iap " + parameter.sku + " payload " + payload);
			paymentService.BuyItem(parameter.sku, payload);
		}
	}
}
