using strange.extensions.mediation.impl;

namespace rot.main.dailyboss
{
	public class DailyBossUIMediator : Mediator
	{
		[Inject]
		public DailyBossUI view { get; set; }

		[Inject]
		public OnChangeDailyBossModeSgnal onChangeDailyBossModeSignal { get; set; }

		public override void OnRegister()
		{
			onChangeDailyBossModeSignal.AddListener(view.ChangeMode);
			view.Init();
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
