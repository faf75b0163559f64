using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class DungeonInterfaceMediator : Mediator
	{
		[Inject]
		public DungeonInterfaceView view { get; set; }

		[Inject]
		public ChangeBattleSceneFinishSignal sceneFinishSignal { get; set; }

		[Inject]
		public ShowMysticChestSignal mysticChestSignal { get; set; }

		public override void OnRegister()
		{
			sceneFinishSignal.AddListener(view.UpdateScene);
			mysticChestSignal.AddListener(view.ShowMysticChest);
			view.Init();
		}

		public override void OnRemove()
		{
			sceneFinishSignal.RemoveListener(view.UpdateScene);
			mysticChestSignal.RemoveListener(view.ShowMysticChest);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
