using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class DungeonNodeMediator : Mediator
	{
		[Inject]
		public DungeonNodeView view { get; set; }

		[Inject]
		public WorldMapChangeRegionSignal changeRegionSignal { get; set; }

		public override void OnRegister()
		{
			changeRegionSignal.AddListener(view.OnChangeRegion);
		}

		public override void OnRemove()
		{
			changeRegionSignal.RemoveListener(view.OnChangeRegion);
		}

		private void OnDestroy()
		{
			OnRemove();
		}

		// A tap on the node loads the dungeon's data and opens its info panel.
		private void OnClick()
		{
			Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(view.GetDungeonID());
			Service.Get<SignalManager>().popupDungeonInfoSignal.Dispatch();
		}
	}
}
