using strange.extensions.mediation.impl;

namespace rot.main.dailyboss
{
	public class DailyBossInfoMediator : Mediator
	{
		[Inject]
		public DailyBossInfoView view { get; set; }

		[Inject]
		public OnChangeDailyBossDifficultySignal onChangeDailyBossDifficultySignal { get; set; }

		public override void OnRegister()
		{
			onChangeDailyBossDifficultySignal.AddListener(view.ChangeDifficulty);
		}

		public override void OnRemove()
		{
			onChangeDailyBossDifficultySignal.RemoveListener(view.ChangeDifficulty);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
