using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using rot.command.Network.receive;
using rot.main.mediator;
using rot.main.view;

namespace rot.main.guild
{
	// The guild's bindings in MainContext: the screens' signals (popups shown by their commands, the rest shared),
	// and each guild view with its mediator. The guild's requests and responses are bound in MainContext itself.
	public class GuildBindingConfig
	{
		public GuildBindingConfig(IInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
		{
			commandBinder.Bind<ShowChooseGuildFlagPopupSignal>().To<ShowChooseGuildFlagPopupCmd>();
			commandBinder.Bind<ShowGuildMemberListPopupSignal>().To<ShowGuildMemberListPopupCmd>();
			commandBinder.Bind<ShowGuildManagementPopupSignal>().To<ShowGuildManagementPopupCmd>();
			commandBinder.Bind<ShowGuildJoiningRequestPendingPopupSignal>().To<ShowGuildJoiningRequestPendingPopupCmd>();
			commandBinder.Bind<ShowGuildSetLeaderPopupSignal>().To<ShowGuildSetLeaderPopupCmd>();
			commandBinder.Bind<ShowGuildChangeInfoPopupSignal>().To<ShowGuildChangeInfoPopupCmd>();
			commandBinder.Bind<ShowGuildActionLogPopupSignal>().To<ShowGuildActionLogPopupCmd>();
			commandBinder.Bind<ShowGuildDungeonInfoPopupSignal>().To<ShowGuildDungeonInfoPopupCmd>();
			commandBinder.Bind<ShowGuildBossHeroPopupSignal>().To<ShowGuildBossHeroPopupCmd>();
			commandBinder.Bind<ShowGuildPromoteMemberConfirmPopupSignal>().To<ShowGuildPromoteMemberConfirmPopupCmd>();
			commandBinder.Bind<ShowGuildDonationPopupSignal>().To<ShowGuildDonationPopupCmd>();
			commandBinder.Bind<ShowGuildLevelUpPopupSignal>().To<ShowGuildLevelUpPopupCmd>();
			commandBinder.Bind<ShowGuildLevelUpSuccessPopupSignal>().To<ShowGuildLevelUpSuccessPopupCmd>();
			commandBinder.Bind<ShowGuildInnPopupSignal>().To<ShowGuildInnPopupCmd>();
			commandBinder.Bind<ShowGuildInnSelectTargetHeroSignal>().To<ShowGuildInnSelectTargetHeroCmd>();
			commandBinder.Bind<ShowGuildHeroInfoPopupSignal>().To<ShowGuildHeroInfoPopupCmd>();
			commandBinder.Bind<ShowGuildCheckInRewardPopupSignal>().To<ShowGuildCheckInRewardPopupCmd>();
			commandBinder.Bind<ShowGuildBossDamageRankingSignal>().To<ShowGuildBossDamageRankingCmd>();
			commandBinder.Bind<ShowGuildEditNoticePopupSignal>().To<ShowGuildEditNoticePopupCmd>();
			commandBinder.Bind<ShowGuildHistoryPopupSignal>().To<ShowGuildHistoryPopupCmd>();
			commandBinder.Bind<ShowGuildPreparationPopupSignal>().To<ShowGuildPreparationPopupCmd>();
			commandBinder.Bind<ShowGuildBossChestRewardTooltipSignal>().To<ShowGuildBossChestRewardTooltipCmd>();
			commandBinder.Bind<rot.main.signals.OnGuildShopBuyResponseSignal>().To<OnGuildShopBuyResponseCmd>();

			injectionBinder.Bind<ChangeGuildFlagColorSignal>().ToSingleton();
			injectionBinder.Bind<ChangeGuildFlagIdSignal>().ToSingleton();
			injectionBinder.Bind<ChangeGuildMemberListViewStatusSignal>().ToSingleton();
			injectionBinder.Bind<ChangeGuildPrivacySignal>().ToSingleton();
			injectionBinder.Bind<ClientUpdateGuildMemberDataSignal>().ToSingleton();
			commandBinder.Bind<FinishLoadGuildHomeTownSignal>().To<rot.command.UpdateLoadingProgressCompletedCmd>();
			injectionBinder.Bind<GmOnEditGuildInfoSignal>().ToSingleton();
			injectionBinder.Bind<GmOnGuildLevelUpSignal>().ToSingleton();
			injectionBinder.Bind<GmOnNotifyCanceledGuildJoiningRequestSignal>().ToSingleton();
			injectionBinder.Bind<GmOnNotifyKickedGuildMemberSignal>().ToSingleton();
			injectionBinder.Bind<GmOnPromoteGuildMemberSuccessSignal>().ToSingleton();
			injectionBinder.Bind<MemberOnGuildLevelUpSignal>().ToSingleton();
			injectionBinder.Bind<MemberOnNotifyKickedGuildMemberSignal>().ToSingleton();
			injectionBinder.Bind<MemberOnNotifyNewlyDonateGuildCoinSignal>().ToSingleton();
			injectionBinder.Bind<MemberOnPromoteGuildMemberSuccessSignal>().ToSingleton();
			injectionBinder.Bind<NotifyAllMemberCheckInGuildSuccessSignal>().ToSingleton();
			injectionBinder.Bind<NotifyAllMemberNewMemberJoinGuildSignal>().ToSingleton();
			injectionBinder.Bind<OnChangeGuildNoticeSignal>().ToSingleton();
			injectionBinder.Bind<OnCheckInGuildSuccessSignal>().ToSingleton();
			injectionBinder.Bind<OnDonateGuildCoinSuccessSignal>().ToSingleton();
			injectionBinder.Bind<OnGuildCreateResponseSignal>().ToSingleton();
			injectionBinder.Bind<OnGuildNameCheckResponse>().ToSingleton();
			injectionBinder.Bind<OnRefreshGuildInnBorrowSignal>().ToSingleton();
			injectionBinder.Bind<OnRefreshGuildInnRentSignal>().ToSingleton();
			injectionBinder.Bind<OnSendGuildJoiningRequestResponseSignal>().ToSingleton();
			injectionBinder.Bind<OnUpdateGuildBossDamageResultSignal>().ToSingleton();
			injectionBinder.Bind<OnUpdateGuildMemberSignal>().ToSingleton();
			injectionBinder.Bind<OnUpdateUserGuildJoinedSignal>().ToSingleton();
			injectionBinder.Bind<OnUserJoinedGuildSignal>().ToSingleton();
			injectionBinder.Bind<ReShowGuildDonationPopupSignal>().ToSingleton();
			injectionBinder.Bind<ReShowGuildInnPopupSignal>().ToSingleton();
			injectionBinder.Bind<RefreshGuildMapSignal>().ToSingleton();
			injectionBinder.Bind<UpdateGuildJoiningRequestSignal>().ToSingleton();
			injectionBinder.Bind<UpdateGuildMemberSignal>().ToSingleton();
			injectionBinder.Bind<UpdateGuildSuggestionSignal>().ToSingleton();
			injectionBinder.Bind<UpdateGuildTotalCoinSignal>().ToSingleton();
			commandBinder.Bind<UpdateUserGuildJoinedSignal>().To<UpdateUserGuildJoinedCmd>();
			commandBinder.Bind<GoToGuildHomeTownSignal>().To<GoToGuildHomeTownCmd>();
			commandBinder.Bind<ShowGuildBossBriefingPopupSignal>().To<ShowGuildBossBriefingPopupCmd>();
			commandBinder.Bind<HideGuildBossBriefingPopupSignal>().To<HideGuildBossBriefingPopupCmd>();
			commandBinder.Bind<ShowGuildInnRulePopupSignal>().To<ShowGuildInnRulePopupCmd>();
			commandBinder.Bind<ShowGuildShopPopupSignal>().To<ShowGuildShopPopupCmd>();
			commandBinder.Bind<ValidateGuildDungeonTeamSignal>().To<ValidateGuildDungeonTeamCmd>();
			commandBinder.Bind<rot.main.signals.LoadSceneGuildMapSignal>().To<LoadSceneGuildMapCmd>();
			commandBinder.Bind<rot.main.signals.FinishGuildBattleSignal>().To<FinishGuildBattleCmd>();
			injectionBinder.Bind<rot.main.signals.OnGuildDungeonUpdateDamageSignal>().ToSingleton();
			injectionBinder.Bind<rot.main.signals.SetupGuildBossInitHpSignal>().ToSingleton();

			mediationBinder.Bind<GuildHomeTownView>().To<GuildHomeTownMediator>();
			mediationBinder.Bind<GuildHomeTownNoticeView>().To<GuildHomeTownNoticeMediator>();
			mediationBinder.Bind<GuildDataView>().To<GuildDataMediator>();
			mediationBinder.Bind<GuildCreateUIView>().To<GuildCreateUIMediator>();
			mediationBinder.Bind<GuildCreationFlagColorSelection>().To<GuildCreationFlagColorSelectionMediator>();
			mediationBinder.Bind<GuildJoinUIView>().To<GuildJoinUIMediator>();
			mediationBinder.Bind<GuildSuggestionRowView>().To<GuildSuggestionRowMediator>();
			mediationBinder.Bind<GuildPreparationPopup>().To<GuildPreparationPopupMediator>();
			mediationBinder.Bind<GuildMemberListPopup>().To<GuildMemberListPopupMediator>();
			mediationBinder.Bind<GuildMemberListPopupRowView>().To<GuildMemberListRowMediator>();
			mediationBinder.Bind<GuildJoiningRequestRowView>().To<GuildJoiningRequestRowMediator>();
			mediationBinder.Bind<GuildJoiningRequestPendingPopup>().To<GuildJoiningRequestPendingPopupMediator>();
			mediationBinder.Bind<GuildJoiningRequestPendingPopupRowView>().To<GuildJoiningRequestPendingPopupRowMediator>();
			mediationBinder.Bind<GuildSetLeaderPopup>().To<GuildSetLeaderPopupMediator>();
			mediationBinder.Bind<GuildSetLeaderPopupRowView>().To<GuildSetLeaderPopupRowMediator>();
			mediationBinder.Bind<GuildPromoteMemberConfirmPopup>().To<GuildPromoteMemberConfirmPopupMediator>();
			mediationBinder.Bind<GuildChangeInfoPopup>().To<GuildChangeInfoPopupMediator>();
			mediationBinder.Bind<GuildNoticeEditPopup>().To<GuildNoticeEditPopupMediator>();
			mediationBinder.Bind<GuildDonationPopup>().To<GuildDonationPopupMediator>();
			mediationBinder.Bind<GuildLevelUpPopup>().To<GuildLevelUpPopupMediator>();
			mediationBinder.Bind<GuildCheckInRewardPopup>().To<GuildCheckInRewardPopupMediator>();
			mediationBinder.Bind<GuildInnPopup>().To<GuildInnMediator>();
			mediationBinder.Bind<GuildInnSelectTargetHeroPopup>().To<GuildInnSelectTargetHeroMediator>();
			mediationBinder.Bind<GuildHireHeroesTable>().To<GuildHireHeroesTableMediator>();
			mediationBinder.Bind<GuildHireHeroRowView>().To<GuildHireHeroRowMediator>();
			mediationBinder.Bind<GuildWorldMapView>().To<GuildWorldMapMediator>();
			mediationBinder.Bind<GuildBossWorldRegionView>().To<GuildBossWorldRegionMediator>();
			mediationBinder.Bind<GuildDungeonNodeView>().To<GuildDungeonNodeMediator>();
			mediationBinder.Bind<GuildBossHeroPopup>().To<GuildBossHeroAndItemMediator>();
			mediationBinder.Bind<GuildDungeonInterfaceView>().To<GuildDungeonInterfaceMediator>();
			mediationBinder.Bind<GuildBossHpMarkView>().To<GuildBossHpMarkMediator>();
			mediationBinder.Bind<GuildBossDamageResultView>().To<GuildBossDamageResultMediator>();
		}
	}
}
