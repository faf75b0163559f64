using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.view.ToDTower
{
	public class ToDFloorMonsterInfoMediator : Mediator
	{
		[Inject]
		public ToDFloorMonsterInfoView view { get; set; }

		[Inject]
		public ChangeToDTowerSignal changeToDTowerSignal { get; set; }

		[Inject]
		public ChangeToDFloorSignal changeToDFloorSignal { get; set; }

		public override void OnRegister()
		{
			changeToDTowerSignal.AddListener(view.ChangeTower);
			changeToDFloorSignal.AddListener(view.ChangeFloor);
		}

		public override void OnRemove()
		{
			changeToDTowerSignal.RemoveListener(view.ChangeTower);
			changeToDFloorSignal.RemoveListener(view.ChangeFloor);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
