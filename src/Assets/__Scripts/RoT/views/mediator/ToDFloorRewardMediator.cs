using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.view.ToDTower
{
	public class ToDFloorRewardMediator : Mediator
	{
		[Inject]
		public ToDFloorRewardView view { get; set; }

		[Inject]
		public ChangeToDTowerSignal changeToDTowerSignal { get; set; }

		[Inject]
		public ChangeToDFloorSignal changeToDFloorSignal { get; set; }

		[Inject]
		public QuickMoveToFloorSignal quickMoveToFloorSignal { get; set; }

		public override void OnRegister()
		{
			changeToDTowerSignal.AddListener(view.ChangeTower);
			changeToDFloorSignal.AddListener(view.ChangeFloor);
			quickMoveToFloorSignal.AddListener(view.QuickMoveToFloor);
		}

		public override void OnRemove()
		{
			changeToDTowerSignal.RemoveListener(view.ChangeTower);
			changeToDFloorSignal.RemoveListener(view.ChangeFloor);
			quickMoveToFloorSignal.RemoveListener(view.QuickMoveToFloor);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
