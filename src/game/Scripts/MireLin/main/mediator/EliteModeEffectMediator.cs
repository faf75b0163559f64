using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class EliteModeEffectMediator : Mediator
	{
		[Inject]
		public EliteModeEffectView view { get; set; }

		[Inject]
		public ExitBattleSceneSignal exitSignal { get; set; }

		public override void OnRegister()
		{
			exitSignal.AddListener(view.Hide);
			view.Init();
		}

		public override void OnRemove()
		{
			exitSignal.RemoveListener(view.Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
