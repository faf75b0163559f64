using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.sort
{
	// Hands the tab a player picked (ChangeInventorySortingTabsignal, from InventorySortingSelectionView) to the panel.
	public class InventorySortingPanelMediator : Mediator
	{
		[Inject]
		public InventorySortingPanelView view { get; set; }

		[Inject]
		public ChangeInventorySortingTabsignal changeInventorySortingTabsignal { get; set; }

		public override void OnRegister()
		{
			changeInventorySortingTabsignal.AddListener(view.Sort);
		}

		public override void OnRemove()
		{
			changeInventorySortingTabsignal.RemoveListener(view.Sort);
		}
	}
}
