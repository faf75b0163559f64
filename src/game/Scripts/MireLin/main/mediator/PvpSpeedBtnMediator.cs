using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class PvpSpeedBtnMediator : Mediator
	{
		[Inject]
		public PvpSpeedBtnView view { get; set; }

		[Inject]
		public RefreshPvpGameSpeedSignal refreshSignal { get; set; }

		[Inject]
		public PauseGameTimeSignal pauseGameTimeSignal { get; set; }

		[Inject]
		public ExitBattleSceneSignal exitSignal { get; set; }

		public override void OnRegister()
		{
			view.button.clickSignal.AddListener(OnClick);
			refreshSignal.AddListener(view.Apply);
			pauseGameTimeSignal.AddListener(OnPause);
			exitSignal.AddListener(view.ResetSpeed);
			view.Init();
		}

		public override void OnRemove()
		{
			view.button.clickSignal.RemoveListener(OnClick);
			refreshSignal.RemoveListener(view.Apply);
			pauseGameTimeSignal.RemoveListener(OnPause);
			exitSignal.RemoveListener(view.ResetSpeed);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void OnClick()
		{
			view.NextSpeed();
			Service.Get<SignalManager>().refreshPvpGameSpeedSignal.Dispatch();
		}

		// The game's time runs again at x1 (PauseGameTimeCmd): the chosen speed comes back the frame after.
		private void OnPause(bool isPause)
		{
			if (!isPause && gameObject.activeInHierarchy)
				StartCoroutine(ApplyNextFrame());
		}

		private IEnumerator ApplyNextFrame()
		{
			yield return null;
			view.Apply();
		}
	}
}
