using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// The pause panel of a battle: continue (the battle and its time run again), settings, back to the mode's place
	// (the view asks first) or home; the panel goes when the battle is left.
	public class PausePanelMediator : Mediator
	{
		[Inject]
		public PausePanelView view { get; set; }

		[Inject]
		public ExitBattleSceneSignal exitSignal { get; set; }

		public override void OnRegister()
		{
			view.continueBtn.clickSignal.AddListener(Continue);
			view.settingBtn.clickSignal.AddListener(Setting);
			view.mapBtn.clickSignal.AddListener(view.GoToMap);
			view.homeBtn.clickSignal.AddListener(view.GoToHome);
			exitSignal.AddListener(Hide);
		}

		public override void OnRemove()
		{
			view.continueBtn.clickSignal.RemoveListener(Continue);
			view.settingBtn.clickSignal.RemoveListener(Setting);
			view.mapBtn.clickSignal.RemoveListener(view.GoToMap);
			view.homeBtn.clickSignal.RemoveListener(view.GoToHome);
			exitSignal.RemoveListener(Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void Continue()
		{
			view.Hide();
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(false);
			Service.Get<SignalManager>().pauseGameTimeSignal.Dispatch(false);
		}

		private void Setting()
		{
			Service.Get<SignalManager>().showSettingPopupSignal.Dispatch();
		}

		private void Hide()
		{
			if (this)
				view.Hide();
		}
	}
}
