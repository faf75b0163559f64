/*
 * Refreshes the slot machine popup after each successful lucky-coin purchase. The listener is
 * added on register and removed on remove.
 */
using rot.main.shopsignals;
using Sfs2X.Entities.Data;
using strange.extensions.mediation.impl;
namespace rot.main.mediator {
	public class SlotMachineMediator:Mediator {
		[Inject]
		public SlotMachinePopup view { get; set; }

		[Inject]
		public OnBuyLuckyCoinSuccessSignal onBuyTokenSignal { get; set; }

		public override void OnRegister() {
			base.OnRegister();
			onBuyTokenSignal.AddListener(Refresh);
		}

		public override void OnRemove() {
			base.OnRemove();
			onBuyTokenSignal.RemoveListener(Refresh);
		}

		/// <summary>
		/// The purchase payload is ignored. The popup rereads its own data.
		/// </summary>
		private void Refresh(ISFSObject o) {
			view.Refresh();
		}
	}
}
