using core.drataTo.Network;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command
{
	// The server took a store purchase (or delivered a delayed one): the purchase is no longer waited for.
	public class OnIAPValidationSuccessCmd : Command
	{
		[Inject]
		public RecPurchaseValidationResult result { get; set; }

		public override void Execute()
		{
			GameLog.Log("iap validated " + result.developerPayload);
			Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.BUY_IAP);
		}
	}
}
