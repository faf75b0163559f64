using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class WarningMaskMediator : Mediator
	{
		[Inject]
		public WarningMaskView view { get; set; }

		[Inject]
		public FlashWarningMaskSignal flashSignal { get; set; }

		public override void OnRegister()
		{
			flashSignal.AddListener(view.Flash);
			view.Init();
		}

		public override void OnRemove()
		{
			flashSignal.RemoveListener(view.Flash);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
