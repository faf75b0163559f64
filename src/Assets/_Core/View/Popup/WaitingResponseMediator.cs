using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class WaitingResponseMediator : Mediator
	{
		[Inject]
		public WaitingResponsePopup view { get; set; }

		[Inject]
		public ShowWaitingResponsePopupSignal showWaitingResponsePopupSignal { get; set; }

		public override void OnRegister()
		{
			showWaitingResponsePopupSignal.AddListener(OnWaiting);
		}

		public override void OnRemove()
		{
			showWaitingResponsePopupSignal.RemoveListener(OnWaiting);
		}

		private void OnDestroy()
		{
			OnRemove();
		}

		// true: a request went out (show after the delay); false: every answer came back.
		private void OnWaiting(bool isWaiting, float delay)
		{
			if (isWaiting)
			{
				view.Show(delay);
			}
			else
			{
				view.OnReceiveResponse();
			}
		}
	}
}
