using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class HUDContainerMediator : Mediator
	{
		[Inject]
		public HUDContainerView view { get; set; }

		[Inject]
		public SetActiveInterfaceViewSignal setActiveSignal { get; set; }

		[Inject]
		public ExitBattleSceneSignal exitSignal { get; set; }

		public override void OnRegister()
		{
			setActiveSignal.AddListener(view.SetVisible);
			exitSignal.AddListener(view.Clear);
			view.Init();
		}

		public override void OnRemove()
		{
			setActiveSignal.RemoveListener(view.SetVisible);
			exitSignal.RemoveListener(view.Clear);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
