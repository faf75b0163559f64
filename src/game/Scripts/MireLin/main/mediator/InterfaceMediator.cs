using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// The battle's interface: the pause and chat buttons, the boss's bar when a boss comes (AddBossIDSignal), and the
	// whole panel shown or hidden on demand (the tutorial hides it); the bars go when the battle is left.
	public class InterfaceMediator : Mediator
	{
		[Inject]
		public InterfaceView view { get; set; }

		[Inject]
		public SetActiveInterfaceViewSignal setActiveSignal { get; set; }

		[Inject]
		public AddBossIDSignal addBossSignal { get; set; }

		[Inject]
		public ExitBattleSceneSignal exitSignal { get; set; }

		public override void OnRegister()
		{
			view.pauseBtn.clickSignal.AddListener(Pause);
			view.chatBtn.clickSignal.AddListener(Chat);
			setActiveSignal.AddListener(SetActive);
			addBossSignal.AddListener(view.AddTargetID);
			exitSignal.AddListener(view.HideHpBars);

			view.Init();
		}

		public override void OnRemove()
		{
			view.pauseBtn.clickSignal.RemoveListener(Pause);
			view.chatBtn.clickSignal.RemoveListener(Chat);
			setActiveSignal.RemoveListener(SetActive);
			addBossSignal.RemoveListener(view.AddTargetID);
			exitSignal.RemoveListener(view.HideHpBars);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void Pause()
		{
			Service.Get<SignalManager>().popupPauseSignal.Dispatch();
		}

		private void Chat()
		{
			Service.Get<SignalManager>().showChatPopupSignal.Dispatch(Service.Get<GameStaticData>().curChatGroupType);
		}

		private void SetActive(bool active)
		{
			gameObject.SetActive(active);
		}
	}
}
