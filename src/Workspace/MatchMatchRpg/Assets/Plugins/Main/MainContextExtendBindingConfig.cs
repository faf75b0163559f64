using rot.main.login;
using rot.main.signals;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using rot.main.datamanager;

namespace rot.main
{
	// MainContext's later bindings: the signals, commands and mediators that SignalManager and the screens
	// ask for and MainContext's own list doesn't hold (log-in and account, transcendence, inventory, shops).
	public class MainContextExtendBindingConfig
	{
		public MainContextExtendBindingConfig(IInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
		{
			injectionBinder.Bind<AddItemInfoToInventorySignal>().ToSingleton();
			injectionBinder.Bind<ChangeHeroInfoTabSignal>().ToSingleton();
			injectionBinder.Bind<ClientOnTranscendHeroSignal>().ToSingleton();
			injectionBinder.Bind<ClientSwitchThemeSignal>().ToSingleton();
			injectionBinder.Bind<HideChoosePlatformPopupSignal>().ToSingleton();
			injectionBinder.Bind<HideReceiveGiftPopupSignal>().ToSingleton();
			commandBinder.Bind<LoginCompletedSignal>().To<LoginCompletedCmd>();
			injectionBinder.Bind<OnBindingSuccessSignal>().ToSingleton();
			injectionBinder.Bind<OnSelectSkillInfoSignal>().ToSingleton();
			injectionBinder.Bind<OnSellScrollSuccessSignal>().ToSingleton();
			injectionBinder.Bind<ReSortInventorySignal>().ToSingleton();
			injectionBinder.Bind<SaveConnectionLostParameterSignal>().ToSingleton();
			injectionBinder.Bind<SendCheckUserLoginTypeSignal>().ToSingleton();
			injectionBinder.Bind<SendTapToPlaySignal>().ToSingleton();
			injectionBinder.Bind<SendTrackIapWithAppsflyerSignal>().ToSingleton();
			injectionBinder.Bind<ShowRewardReceiveNotifyPopupSignal>().ToSingleton();
			commandBinder.Bind<ShowRewardSendToMailPopupSignal>().To<ShowRewardSendToMailPopupCmd>();
			injectionBinder.Bind<ShowSellScrollPopupSignal>().ToSingleton();
			injectionBinder.Bind<ShowSwitchChannelSignal>().ToSingleton();
			injectionBinder.Bind<ShowWebEventPopupSignal>().ToSingleton();
			injectionBinder.Bind<SorInventoryWithCustomRule>().ToSingleton();
			injectionBinder.Bind<UpdateArenaDataSignal>().ToSingleton();
			injectionBinder.Bind<UpdateTranscendMaterialViewSignal>().ToSingleton();
			injectionBinder.Bind<ValidateEnterArenaKeySignal>().ToSingleton();
			commandBinder.Bind<AddTranscendMaterialSignal>().To<AddTranscendMaterialCmd>();
			commandBinder.Bind<BindGameAccountToSocialSignal>().To<BindGameAccountToSocialCommand>();
			commandBinder.Bind<CheckCloverReachLimitSignal>().To<CheckCloverReachLimitCmd>();
			commandBinder.Bind<ClientSendHeroTranscendSignal>().To<ClientSendHeroTranscendCmd>();
			commandBinder.Bind<FakeChestShopBuySignal>().To<FakeChestShopBuyCmd>();
			commandBinder.Bind<InitGameConstantConfigSignal>().To<InitGameConstantCommand>();
			commandBinder.Bind<InstantiateInventorySellPanelSignal>().To<InstantiateInventorySellPanelCmd>();
			commandBinder.Bind<OpenUrlDownloadAppSignal>().To<OpenUrlDownloadAppCmd>();
			commandBinder.Bind<RemoveTranscendMaterialSignal>().To<RemoveTranscendMaterialCmd>();
			commandBinder.Bind<SendCheckSocialDataSignal>().To<SendCheckSocialDataCommand>();
			commandBinder.Bind<SendCheckUserDataSignal>().To<SendCheckUserDataCommand>();
			commandBinder.Bind<SendCheckUserIdSignal>().To<SendCheckUserIdCommand>();
			commandBinder.Bind<SetHeroTranscendMainMaterialSignal>().To<SetHeroTranscendMainMaterialCmd>();
			commandBinder.Bind<ShowChoosePlatformPopupSignal>().To<ShowChoosePlatformPopupCmd>();
			commandBinder.Bind<ShowFreeGemRewardPopupSignal>().To<ShowFreeGemRewardPopupCmd>();
			commandBinder.Bind<ShowHeroTranscendHelpPopupSignal>().To<ShowHeroTranscendHelpPopupCmd>();
			commandBinder.Bind<ShowHeroTranscendPopupSignal>().To<ShowHeroTranscendPopupCmd>();
			commandBinder.Bind<ShowHeroTranscendSuccessPopupSignal>().To<ShowHeroTranscendSucCessPopupCmd>();
			commandBinder.Bind<ShowSelectSocialWarningPopupSignal>().To<ShowSelectSocialDataWarningPopupCmd>();
			commandBinder.Bind<ShowStartGameContainerSignal>().To<ShowStartGameContainerCmd>();
			commandBinder.Bind<ShowTermOfServiceContainerSignal>().To<ShowTermOfServiceContainerCmd>();
			commandBinder.Bind<ShowTermOfServicePopupSignal>().To<ShowTermOfServicePopupCmd>();
			commandBinder.Bind<ShowTowerBriefingPopupSignal>().To<ShowTowerBriefingPopupCommand>();
			commandBinder.Bind<ShowUserBindingPopupSignal>().To<ShowUserBindingPopupCmd>();
			commandBinder.Bind<ShowUserDataSelectionPopupSignal>().To<ShowUserDataSelectionPopupCmd>();
			mediationBinder.Bind<TranscendInventoryItemView>().To<TranscendInventoryItemMediator>();
			mediationBinder.Bind<ChoosePlatformPopup>().To<ChoosePlatformPopupMediator>();
			mediationBinder.Bind<HeroTranscendPopup>().To<HeroTranscendPopupMediator>();
			mediationBinder.Bind<UserBindingPopup>().To<UserBindingPopupMediator>();
			mediationBinder.Bind<UserDataSelectionPopup>().To<UserDataSelectionPopupMediator>();
			mediationBinder.Bind<SelectHeroSkillView>().To<SelectHeroSkillMediator>();
			mediationBinder.Bind<AccountSettingBindingButton>().To<AccountSettingBindingButtonMediator>();
			mediationBinder.Bind<EquipmentDetailsPanel>().To<EquipmentDetailsPanelMediator>();
			mediationBinder.Bind<InventorySellPanelView>().To<InventorySellPanelMediator>();
			mediationBinder.Bind<SellScrollPopup>().To<SellScrollPopupMediator>();
		}
	}
}
