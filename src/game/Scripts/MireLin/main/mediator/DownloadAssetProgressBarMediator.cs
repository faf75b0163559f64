using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// Moves the download bar as the downloads start (how many), go on (one more), end, and when the sign-in's
	// requirements are met, hides it.
	public class DownloadAssetProgressBarMediator : Mediator
	{
		[Inject]
		public DownloadAssetProgressBar view { get; set; }

		[Inject]
		public InitDownloadAssetProgressBarSignal initSignal { get; set; }

		[Inject]
		public UpdateDownloadAssetProgressBarSignal updateSignal { get; set; }

		[Inject]
		public FinishDownloadAssetSignal finishSignal { get; set; }

		[Inject]
		public HideDownloadAssetsProgressBarSignal hideSignal { get; set; }

		public override void OnRegister()
		{
			initSignal.AddListener(view.Init);
			updateSignal.AddListener(view.AddOne);
			finishSignal.AddListener(view.Finish);
			hideSignal.AddListener(view.Hide);
		}

		public override void OnRemove()
		{
			initSignal.RemoveListener(view.Init);
			updateSignal.RemoveListener(view.AddOne);
			finishSignal.RemoveListener(view.Finish);
			hideSignal.RemoveListener(view.Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
