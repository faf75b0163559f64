using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class LeaderShowCamMediator : Mediator
	{
		[Inject]
		public LeaderShowCamView view { get; set; }

		[Inject]
		public ShowCamVictoryLeaderSignal showSignal { get; set; }

		public override void OnRegister()
		{
			showSignal.AddListener(view.Play);
			view.Init();
		}

		public override void OnRemove()
		{
			showSignal.RemoveListener(view.Play);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
