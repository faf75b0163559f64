using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class StartWarningMediator : Mediator
	{
		[Inject]
		public StartWarningView view { get; set; }

		[Inject]
		public UITriggerStartEffectSignal startSignal { get; set; }

		public override void OnRegister()
		{
			startSignal.AddListener(view.Play);
			view.Init();
		}

		public override void OnRemove()
		{
			startSignal.RemoveListener(view.Play);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
