using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class BattleMenuPopupMediator : Mediator
	{
		[Inject]
		public BattleMenuPopup view { get; set; }

		[Inject]
		public HideBattleMenuPopupSignal hideSignal { get; set; }

		public override void OnRegister()
		{
			view.campaignBtn.clickSignal.AddListener(ShowCampaignMenu);
			view.arenaBtn.clickSignal.AddListener(GoToArena);
			view.towerBtn.clickSignal.AddListener(GoToTower);
			view.dailyBossBtn.clickSignal.AddListener(GoToDailyBoss);
			view.defenseBtn.clickSignal.AddListener(GoToDefense);
			view.crusadeBtn.clickSignal.AddListener(GoToCrusade);
			view.mineBtn.clickSignal.AddListener(GoToMines);
			view.closeBtn.clickSignal.AddListener(view.BackPopup);
			hideSignal.AddListener(view.Hide);
		}

		public override void OnRemove()
		{
			view.campaignBtn.clickSignal.RemoveListener(ShowCampaignMenu);
			view.arenaBtn.clickSignal.RemoveListener(GoToArena);
			view.towerBtn.clickSignal.RemoveListener(GoToTower);
			view.dailyBossBtn.clickSignal.RemoveListener(GoToDailyBoss);
			view.defenseBtn.clickSignal.RemoveListener(GoToDefense);
			view.crusadeBtn.clickSignal.RemoveListener(GoToCrusade);
			view.mineBtn.clickSignal.RemoveListener(GoToMines);
			view.closeBtn.clickSignal.RemoveListener(view.BackPopup);
			hideSignal.RemoveListener(view.Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		// the campaign menu: the scenario, the elite dungeons or the tower
		private void ShowCampaignMenu()
		{
			view.Hide();
			Service.Get<SignalManager>().showCampaignMenuPopupSignal.Dispatch();
		}

		// the arena's button checks the arena teams first (the arena tutorial goes from it to the arena popup); the
		// arena place of the shortcuts is the season arena
		private void GoToArena()
		{
			view.Hide();
			Service.Get<SignalManager>().validateArenaTeamSignal.Dispatch();
		}

		private void GoToTower() { GoTo(GoToTakenPlaceManager.TOWER); }

		private void GoToDailyBoss() { GoTo(GoToTakenPlaceManager.DAILY_BOSS); }

		private void GoToDefense() { GoTo(GoToTakenPlaceManager.DEFENSE_MODE); }

		private void GoToCrusade() { GoTo(GoToTakenPlaceManager.CRUSADE); }

		private void GoToMines() { GoTo(GoToTakenPlaceManager.OFFLINE_MODE); }

		private void GoTo(int place)
		{
			view.Hide();
			Service.Get<GoToTakenPlaceManager>().OnClick(place);
		}
	}
}
