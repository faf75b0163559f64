using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class DungeonInfoMediator : Mediator
	{
		[Inject]
		public DungeonInfoView view { get; set; }

		[Inject]
		public PopupDungeonInfoSignal popupDungeonInfoSignal { get; set; }

		[Inject]
		public ShowDungeonBriefingPopupSignal showDungeonBriefingPopupSignal { get; set; }

		[Inject]
		public WorldMapChangeRegionSignal changeRegionSignal { get; set; }

		public override void OnRegister()
		{
			popupDungeonInfoSignal.AddListener(view.Show);
			changeRegionSignal.AddListener(view.Hide);
			view.enterBtn.clickSignal.AddListener(Enter);
			view.closeBtn.clickSignal.AddListener(view.Hide);
			view.Hide();
		}

		public override void OnRemove()
		{
			popupDungeonInfoSignal.RemoveListener(view.Show);
			changeRegionSignal.RemoveListener(view.Hide);
			view.enterBtn.clickSignal.RemoveListener(Enter);
			view.closeBtn.clickSignal.RemoveListener(view.Hide);
		}

		private void Enter()
		{
			view.Hide();
			showDungeonBriefingPopupSignal.Dispatch();
		}
	}
}
