using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.send;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class InventoryExpansionPopupMediator : Mediator
	{
		[Inject]
		public InventoryExpansionPopup view { get; set; }

		public override void OnRegister()
		{
			view.buyBtn.clickSignal.AddListener(Buy);
			view.closeBtn.clickSignal.AddListener(view.BackPopup);
		}

		public override void OnRemove()
		{
			view.buyBtn.clickSignal.RemoveListener(Buy);
			view.closeBtn.clickSignal.RemoveListener(view.BackPopup);
		}

		// Buying the slots is an item purchase of the slot product.
		private void Buy()
		{
			if (view.GetProduct() == null)
			{
				return;
			}
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(view.GetProduct().id, string.Empty));
			view.Hide();
		}
	}
}
