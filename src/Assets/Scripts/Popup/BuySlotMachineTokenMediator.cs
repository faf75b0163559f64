/*
 * Each successful lucky-coin purchase restarts the popup's buy coroutine, which sends the next
 * single-unit request until the selected amount runs out.
 */
using rot.main.shopsignals;
using Sfs2X.Entities.Data;
using strange.extensions.mediation.impl;
namespace rot.main.mediator {
	public class BuySlotMachineTokenMediator:Mediator {
		[Inject]
		public BuySlotMachineTokenPopup view { get; set; }

		[Inject]
		public OnBuyLuckyCoinSuccessSignal onBuySignal { get; set; }

		public override void OnRegister() {
			base.OnRegister();
			// Listening only while registered keeps successes from reaching a removed popup.
			onBuySignal.AddListener(OnBuySuccess);
		}

		public override void OnRemove() {
			base.OnRemove();
			onBuySignal.RemoveListener(OnBuySuccess);
		}

		private void OnBuySuccess(ISFSObject obj) {
			StartCoroutine(view.ContinueBuy());

		}
	}
}
