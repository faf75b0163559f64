using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// Shows the versus screen when the arena battle's scene is up, and lets the battle screen show again when the
	// versus screen closed.
	public class PvpPreBattleMediator : Mediator
	{
		[Inject]
		public PvpPreBattleView view { get; set; }

		[Inject]
		public PauseGameTimeSignal pauseGameTimeSignal { get; set; }

		public override void OnRegister()
		{
			view.finishSignal.AddListener(OnFinish);
			view.Show();
		}

		public override void OnRemove()
		{
			view.finishSignal.RemoveListener(OnFinish);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		// the battle's speed comes back as after a pause (PvpInterfaceMediator listens)
		void OnFinish()
		{
			pauseGameTimeSignal.Dispatch(false);
		}
	}
}
