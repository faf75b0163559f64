using strange.extensions.mediation.impl;

namespace rot.main.dailyboss
{
	public class DailyBossToolTipMediator : Mediator
	{
		[Inject]
		public DailyBossToolTip view { get; set; }

		[Inject]
		public HideDailyBossToolTipSignal hideDailyBossToolTipSignal { get; set; }

		public override void OnRegister()
		{
			hideDailyBossToolTipSignal.AddListener(view.Hide);
		}

		public override void OnRemove()
		{
			hideDailyBossToolTipSignal.RemoveListener(view.Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
