using rot.main.shopsignals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class DrawShopBoughtMediator : Mediator
	{
		[Inject]
		public DrawShopBoughtPopup view { get; set; }

		[Inject]
		public OnRefreshChestShopSignal refreshSignal { get; set; }

		public override void OnRegister()
		{
			view.contButton.clickSignal.AddListener(Continue);
		}

		public override void OnRemove()
		{
			view.contButton.clickSignal.RemoveListener(Continue);
		}

		// Closing the popup puts the shop's cards up to date.
		private void Continue()
		{
			view.Hide();
			refreshSignal.Dispatch();
		}
	}
}
