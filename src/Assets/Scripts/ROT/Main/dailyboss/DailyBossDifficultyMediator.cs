using strange.extensions.mediation.impl;

namespace rot.main.dailyboss
{
	public class DailyBossDifficultyMediator : Mediator
	{
		[Inject]
		public DailyBossDifficultyView view { get; set; }

		[Inject]
		public OnChangeDailyBossModeSgnal onChangeDailyBossModeSignal { get; set; }

		[Inject]
		public OnChangeDailyBossDifficultySignal onChangeDailyBossDifficultySignal { get; set; }

		public override void OnRegister()
		{
			onChangeDailyBossModeSignal.AddListener(view.ChangeMode);
			onChangeDailyBossDifficultySignal.AddListener(view.ChangeDifficulty);
		}

		public override void OnRemove()
		{
			onChangeDailyBossModeSignal.RemoveListener(view.ChangeMode);
			onChangeDailyBossDifficultySignal.RemoveListener(view.ChangeDifficulty);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
