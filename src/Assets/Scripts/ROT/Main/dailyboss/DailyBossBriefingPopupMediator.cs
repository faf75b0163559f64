using strange.extensions.mediation.impl;

namespace rot.main.dailyboss
{
	public class DailyBossBriefingPopupMediator : Mediator
	{
		[Inject]
		public DailyBossBriefingPopup view { get; set; }

		[Inject]
		public HideDailyBossBriefingSignal hideDailyBossBriefingSignal { get; set; }

		public override void OnRegister()
		{
			hideDailyBossBriefingSignal.AddListener(view.Hide);
		}

		public override void OnRemove()
		{
			hideDailyBossBriefingSignal.RemoveListener(view.Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
