using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class StatisticsMediator : Mediator
	{
		[Inject]
		public StatisticsPopup view { get; set; }

		public override void OnRegister()
		{
			view.closeBtn.clickSignal.AddListener(view.BackPopup);
		}

		public override void OnRemove()
		{
			view.closeBtn.clickSignal.RemoveListener(view.BackPopup);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
