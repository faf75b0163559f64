using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.view.ToDTower
{
	public class TowerOfDevilsUIMediator : Mediator
	{
		[Inject]
		public TowerOfDevilUI view { get; set; }

		[Inject]
		public ChangeToDTowerSignal changeToDTowerSignal { get; set; }

		[Inject]
		public ChangeToDFloorSignal changeToDFloorSignal { get; set; }

		[Inject]
		public QuickMoveToFloorSignal quickMoveToFloorSignal { get; set; }

		[Inject]
		public ReshowTowerOfDevilUiSignal reshowTowerOfDevilUiSignal { get; set; }

		public override void OnRegister()
		{
			changeToDTowerSignal.AddListener(view.ChangeTower);
			changeToDFloorSignal.AddListener(view.ChangeFloor);
			quickMoveToFloorSignal.AddListener(view.QuickMoveToFloor);
			reshowTowerOfDevilUiSignal.AddListener(view.Reshow);
		}

		public override void OnRemove()
		{
			changeToDTowerSignal.RemoveListener(view.ChangeTower);
			changeToDFloorSignal.RemoveListener(view.ChangeFloor);
			quickMoveToFloorSignal.RemoveListener(view.QuickMoveToFloor);
			reshowTowerOfDevilUiSignal.RemoveListener(view.Reshow);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
