using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class DifficultSelectionMediator : Mediator
	{
		[Inject]
		public DifficultSelectionView view { get; set; }

		[Inject]
		public ChangeScenarioMapDifficultySignal changeScenarioMapDifficultySignal { get; set; }

		public override void OnRegister()
		{
			changeScenarioMapDifficultySignal.AddListener(view.ChangeDifficulty);
			view.Init();
		}

		public override void OnRemove()
		{
			changeScenarioMapDifficultySignal.RemoveListener(view.ChangeDifficulty);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
