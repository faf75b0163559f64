using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class VictoryCongratsMediator : Mediator
	{
		[Inject]
		public VictoryCongratsView view { get; set; }

		[Inject]
		public ExitBattleSceneSignal exitSignal { get; set; }

		public override void OnRegister()
		{
			exitSignal.AddListener(Hide);
		}

		public override void OnRemove()
		{
			exitSignal.RemoveListener(Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void Hide()
		{
			if (this)
				view.Hide();
		}
	}
}
