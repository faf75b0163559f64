using strange.extensions.mediation.impl;

namespace rot.main.dailyboss
{
	public class DailyBossChanceMediator : Mediator
	{
		[Inject]
		public DailyBossChanceView view { get; set; }

		[Inject]
		public OnChangeDailyBossModeSgnal onChangeDailyBossModeSignal { get; set; }

		public override void OnRegister()
		{
			onChangeDailyBossModeSignal.AddListener(view.ChangeMode);
		}

		public override void OnRemove()
		{
			onChangeDailyBossModeSignal.RemoveListener(view.ChangeMode);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
