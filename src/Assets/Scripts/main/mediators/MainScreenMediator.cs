using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.hopscotchX;
using rot.main.releaseNewHero;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	// The main screen's buttons: each opens its screen or popup through the signal of that screen.
	public class MainScreenMediator : Mediator
	{
		[Inject]
		public MainScreenView view { get; set; }

		[Inject]
		public ShowReleaseNewHeroPopupSignal showReleaseNewHeroPopupSignal { get; set; }

		[Inject]
		public ShowHopscotchXPopupSignal showHopscotchXPopupSignal { get; set; }

		[Inject]
		public rot.main.signals.ShowChestShopPopupSignal showChestShopPopupSignal { get; set; }

		[Inject]
		public rot.main.signals.FinishLoadSceneMainSinal finishLoadSceneMainSinal { get; set; }

		public override void OnRegister()
		{
			SignalManager s = Service.Get<SignalManager>();
			view.scenarioBtn.clickSignal.AddListener(s.loadSceneWordMapSignal.Dispatch);
			view.teamBtn.clickSignal.AddListener(s.openTeamEditorSignal.Dispatch);
			view.battleBtn.clickSignal.AddListener(s.showBattleMenuPopupSignal.Dispatch);
			view.missionBtn.clickSignal.AddListener(ShowAchievement);
			view.friendBtn.clickSignal.AddListener(s.showFriendPopupSignal.Dispatch);
			view.btn_chestShop.clickSignal.AddListener(showChestShopPopupSignal.Dispatch);
			view.btn_guild.clickSignal.AddListener(ShowGuild);
			view.bookBtn.clickSignal.AddListener(s.showBookPopupSignal.Dispatch);
			view.btn_shopSecret.clickSignal.AddListener(s.showSecretShopPopupSignal.Dispatch);
			view.btn_shopHeroes.clickSignal.AddListener(ShowDrawShop);
			view.btn_shopResources.clickSignal.AddListener(s.showResourcesShopPopupSignal.Dispatch);
			view.btn_item.clickSignal.AddListener(s.showHeroAndItemPopupSignal.Dispatch);
			view.btn_event.clickSignal.AddListener(s.showEventPopupSignal.Dispatch);
			view.btn_specialTreasure.clickSignal.AddListener(ShowSpecialTreasure);
			view.btn_mainQuest.clickSignal.AddListener(ShowMainQuest);
			view.btn_topup.clickSignal.AddListener(ShowFirstTopup);
			view.btn_wheel.clickSignal.AddListener(s.showSlotMachinePopupSignal.Dispatch);
			view.btn_releaseNewHero.clickSignal.AddListener(showReleaseNewHeroPopupSignal.Dispatch);
			view.btn_vipGift.clickSignal.AddListener(s.showVIPGiftPopupSignal.Dispatch);
			view.btn_hopscotchX.clickSignal.AddListener(showHopscotchXPopupSignal.Dispatch);
			view.btn_webEvent.clickSignal.AddListener(s.showWebEventPopupSignal.Dispatch);
			view.btn_TOAK.clickSignal.AddListener(s.showTOAKPopupSignal.Dispatch);
			view.InitAtlasAndSound();
			finishLoadSceneMainSinal.Dispatch();
		}

		private void ShowAchievement()
		{
			Service.Get<SignalManager>().showAchievementPopupSignal.Dispatch(0);
		}

		// A member of a guild goes to its home town; anyone else is offered to create or join one.
		private void ShowGuild()
		{
			UserData user = Service.Get<UserData>();
			if (user.userGuildData != null && user.userGuildData.joinedGuild != null)
			{
				Service.Get<SignalManager>().goToGuildHomeTownSignal.Dispatch();
			}
			else
			{
				Service.Get<SignalManager>().showGuildPreparationPopupSignal.Dispatch();
			}
		}

		private void ShowDrawShop()
		{
			Service.Get<SignalManager>().showDrawShopWithCheckTutorialSignal.Dispatch(DrawShopTab.Gold);
		}

		private void ShowSpecialTreasure()
		{
			Service.Get<SignalManager>().showSpecialTreasurePopupSignal.Dispatch(new ShowPopupNotifyParameter());
		}

		private void ShowMainQuest()
		{
			Service.Get<SignalManager>().showMainQuestExtensionSignal.Dispatch(new ShowPopupNotifyParameter());
		}

		private void ShowFirstTopup()
		{
			Service.Get<SignalManager>().showFirstTopupPopupSignal.Dispatch(new ShowPopupNotifyParameter());
		}
	}
}
