using strange.extensions.signal.impl;

// Failed requests: OnApiStatusNotifiedCommand dispatches the NOTIFY_API_STATUS of each source command id on its signal.
public class OnDownloadConfigStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnScenarioBattleStartStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnScenarioBattleEndStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnScenarioReviveStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHeroAddStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHeroDismissStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHeroSwitchStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHeroUpdateTeamStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSellHeroStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnCombineHeroStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHeroUnequipItemStatusReceivedSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHeroEquipItemStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHeroUpgradeStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnEquipmentSellStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnTeamSelectStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnGetSwitchMatesStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnTowerStartStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnTowerEndStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnTowerAcquireHeroStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnPvpFindOpponentsStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnPvpStartStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnPvpEndStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnChangeFormationStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnGetLeaderBoardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnReadMessageStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnAchievementUpdateMetricStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnAchievementClaimStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnScenarioEliteEndStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnScenarioEliteStartStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnMiningStartStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnMiningClaimRewardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSearchTargetMineStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnMineStartAttackStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnMineEndAttackStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnMiningFinishUpdateTeamMemberStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnMiningReadDefenseRecordStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnBuyItemStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnTutorialSelectLeaderStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnTutorialUpdateProgressStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnTutorialPrepareDataStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnFriendRequestStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnResponseFriendRequestStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnUnfriendStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSendCloverStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSuggestFriendStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSearchUserStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnReadUserDetailInfoStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnReadHeroBookStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimLevelUpGiftEventStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimNewbieGiftStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimCheckInGiftStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimFreeKeyStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnUseMultipleRaidTicketStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnUseRaidTicketStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnChangeDisplayNameStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnJoinRoomStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnLeaveRoomStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnPublicMessageStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnRoomListStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnEquipmentEnhanceStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHeroRankUpStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnEquipmentRankUpStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnPvpEnhanceFormationStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnStartCrusadeStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnEndCrusadeStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnOpenCrusadeTreasureStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnResetCrusadeStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnUpdateQuestMetrisStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimQuestRewardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimQuestSerialRewardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnRedeemGiftCodeStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnIapSuccessStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimMonthlyGemDailyRewardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSlotMachineDoSpinStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSlotMachineResetOngoingSessionStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSlotMachinePeriodStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDailyBossStartBattleStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDailyBossEndBattleStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDailyBossReviveStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDefenseModeStartBattleStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDefenseModeEndBattleStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDefenseModeKillMonsterStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDefenseModeUseSkillStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnScrollSummoningStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimScenarioStarChestStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnScenarioClearEventClaimRewardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnGuildCreateStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnGuildSuggestStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnGuildSearchStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnGuildNameCheckStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnGuildSendJoiningRequestStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnCancelGuildJoiningStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnRespondGuildJoiningStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnJoinGuildStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnLeaveGuildStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnEditGuildInfoStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnKickGuildMemberStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDisbandGuildStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnWriteGuildNoticeStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnPromoteGuildMemberStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDonateGuildCoinStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnLevelGuildUpStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnCheckInGuildStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnRegisterHeroForHireStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnCallHeroBackStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnGetGuildMembersDataStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnStartScenarioGuildBattleStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnEndScenarioGuildBattleStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnResetScenarioGuildWorldStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimGemAccumulationEventRewardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnDisassembleHeroStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnStartSecondArenaBattleStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnEndSecondArenaBattleStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnClaimSecondArenaEndSeasonRewardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnCheckOutSecondArenaLeaderBoardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnReadNewSeasonRankDownGradeNotificationStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSellScrollStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnExchangeReleaseNewHeroesRewardsStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnRandomCouponSamplingStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnBindSocialAccountStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnInsertSocketGemToEquipmentStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnRemoveSocketGemFromEquipmentStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSellSocketGemStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnFuseSocketGemStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnReplaceSocketGemStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnReadSimplifiedUserDataIngameStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSecondVipDailyCheckInStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHopscotchxRollDiceStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnHopscotchResetMapStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnLockHeroStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnUnlockHeroStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnTwoOfAKindFlipCardStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnSwitchThemeStatusSignal : Signal<RecNotifyApiStatus>
{
}
public class OnEnhanceHeroSkillStatusSignal : Signal<RecNotifyApiStatus>
{
}
