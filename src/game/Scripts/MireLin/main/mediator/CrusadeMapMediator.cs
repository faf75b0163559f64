using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// Keeps the crusade map up to date (a reset, a chest opened, back from a battle) and turns its taps into the
	// island info popup and the chest's opening.
	public class CrusadeMapMediator : Mediator
	{
		[Inject]
		public CrusadeMapView view { get; set; }

		[Inject]
		public RefreshCrusadeMapSignal refreshCrusadeMapSignal { get; set; }

		[Inject]
		public ReShowCrusadeMapSignal reShowCrusadeMapSignal { get; set; }

		public override void OnRegister()
		{
			refreshCrusadeMapSignal.AddListener(OnRefresh);
			reShowCrusadeMapSignal.AddListener(view.Refresh);
			view.islandClickSignal.AddListener(ShowIsland);
			view.chestClickSignal.AddListener(OpenChest);
			view.Refresh();
		}

		public override void OnRemove()
		{
			refreshCrusadeMapSignal.RemoveListener(OnRefresh);
			reShowCrusadeMapSignal.RemoveListener(view.Refresh);
			view.islandClickSignal.RemoveListener(ShowIsland);
			view.chestClickSignal.RemoveListener(OpenChest);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void OnRefresh(bool isReset)
		{
			view.Refresh();
		}

		void ShowIsland(int islandId, bool isCurrent)
		{
			if (islandId >= 0)
			{
				Service.Get<SignalManager>().showCrusadeIslandInfoPopupSignal.Dispatch(islandId, isCurrent);
			}
		}

		void OpenChest(int nodeId)
		{
			if (nodeId >= 0)
			{
				Service.Get<SignalManager>().sendOpenCrusadeTreasureSignal.Dispatch(nodeId);
			}
		}
	}
}
