using core.drataTo.Network;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command
{
	// The server refused a store purchase (its status code says why; IapSuccessStatusReceive already told the player):
	// the purchase is no longer waited for.
	public class OnIAPValidationFailCmd : Command
	{
		[Inject]
		public RecPurchaseValidationResult result { get; set; }

		public override void Execute()
		{
			GameLog.Log("iap refused " + result.developerPayload + " " + result.statusCode);
			Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.BUY_IAP);
		}
	}
}
