using core.drataTo.Network;
using rot.main.shopsignals;
using strange.extensions.command.impl;

namespace rot.command
{
	// A purchase whose delivery the server confirmed late (DELAYED_IAP_SUCCESS): show the player what it brought,
	// then report the purchase validated so the payment side closes its pending transaction.
	public class UpdateResultDelayIAPSuccessCmd : Command
	{
		[Inject]
		public UpdateResultDelayIAPSuccess update { get; set; }

		[Inject]
		public OnIAPValidationSuccessSignal validationSuccessSignal { get; set; }

		public override void Execute()
		{
			GameLog.Log("delayed iap success result", update.result);
			string developerPayload = update.developerPayload;
			EventDelegate onClosed = new EventDelegate(() =>
			{
				validationSuccessSignal.Dispatch(new RecPurchaseValidationResult(developerPayload));
			});
			Utils.DisplayIAPResults(Utils.GetResults(update.result), onClosed);
		}
	}
}
