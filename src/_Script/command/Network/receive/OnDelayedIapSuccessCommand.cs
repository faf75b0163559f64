using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.shopsignals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
	// The server confirms a purchase delivered after its request (DELAYED_IAP_SUCCESS): keep what it reports and
	// hand it to UpdateResultDelayIAPSuccessSignal, whose command updates the shop.
	public class OnDelayedIapSuccessCommand : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }

		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }

		[Inject]
		public UpdateResultDelayIAPSuccessSignal updateResultDelayIAPSuccessSignal { get; set; }

		public override void Execute()
		{
			GameLog.NetworkPacketLog("[raw] delayed iap success", obj);
			UpdateResultDelayIAPSuccess update = new UpdateResultDelayIAPSuccess();
			update.sku = obj.GetUtfString("sku");
			update.receiptId = obj.GetUtfString("receiptId");
			update.developerPayload = obj.GetUtfString("receiptDeveloperPayload");
			update.currentGem = obj.GetInt("currentGem");
			update.result = obj.GetSFSArray("result");
			cacheServerRequestData.SetUpdateResultDelayIAPSuccess(update);
			Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, update.currentGem, Reasons.SPECIAL_TREASURE_PACK));
			updateResultDelayIAPSuccessSignal.Dispatch(update);
		}
	}
}
