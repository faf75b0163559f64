using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;

// Extension responses: NetworkEventListener dispatches the response object of each command id on its signal.
public class TestCmdSignal : Signal<ISFSObject>
{
}
public class OnApiStatusNotifiedSignal : Signal<ISFSObject>
{
}
public class OnLeaveRoomSignal : Signal<ISFSObject>
{
}
public class OnPublicMessageSignal : Signal<ISFSObject>
{
}
public class OnEquipmentEnhanceSignal : Signal<ISFSObject>
{
}
public class OnHeroRankUpSignal : Signal<ISFSObject>
{
}
public class OnEquipmentRankUpSignal : Signal<ISFSObject>
{
}
public class OnPvpEnhanceFormationSignal : Signal<ISFSObject>
{
}
public class OnStartCrusadeSignal : Signal<ISFSObject>
{
}
public class OnEndCrusadeSignal : Signal<ISFSObject>
{
}
public class OnOpenCrusadeTreasureSignal : Signal<ISFSObject>
{
}
public class OnResetCrusadeSignal : Signal<ISFSObject>
{
}
public class OnNewQuestSignal : Signal<ISFSObject>
{
}
public class OnCompletedQuestSignal : Signal<ISFSObject>
{
}
public class OnUpdateQuestMetricSignal : Signal<ISFSObject>
{
}
public class OnClaimQuestRewardSignal : Signal<ISFSObject>
{
}
public class OnClaimQuestSerialRewardSignal : Signal<ISFSObject>
{
}
public class OnRedeemGiftCodeSignal : Signal<ISFSObject>
{
}
public class OnIapSuccessSignal : Signal<ISFSObject>
{
}
public class OnClaimMonthlyGemDailyRewardSignal : Signal<ISFSObject>
{
}
public class OnSlotMachineDoSpinSignal : Signal<ISFSObject>
{
}
public class OnSlotMachineResetOngoingSessionSignal : Signal<ISFSObject>
{
}
public class OnNotificationSignal : Signal<ISFSObject>
{
}
public class OnSlotMachinePeriodSignal : Signal<ISFSObject>
{
}
public class OnDailyBossStartBattleSignal : Signal<ISFSObject>
{
}
public class OnDailyBossEndBattleSignal : Signal<ISFSObject>
{
}
public class OnDailyBossReviveSignal : Signal<ISFSObject>
{
}
public class OnDefenseModeStartBattleSignal : Signal<ISFSObject>
{
}
public class OnDefenseModeEndBattleSignal : Signal<ISFSObject>
{
}
public class OnDefenseModeKillMonsterSignal : Signal<ISFSObject>
{
}
public class OnDefenseModeUseSkillSignal : Signal<ISFSObject>
{
}
public class OnScrollSummoningSignal : Signal<ISFSObject>
{
}
public class OnClaimScenarioStarChestSignal : Signal<ISFSObject>
{
}
public class OnScenarioClearEventClaimRewardSignal : Signal<ISFSObject>
{
}
public class OnNotifyScenarioClearDataSignal : Signal<ISFSObject>
{
}
public class OnGuildCreateSignal : Signal<ISFSObject>
{
}
public class OnGuildSuggestSignal : Signal<ISFSObject>
{
}
public class OnGuildSearchSignal : Signal<ISFSObject>
{
}
public class OnGuildNameCheckSignal : Signal<ISFSObject>
{
}
public class OnGuildSendJoiningRequestSignal : Signal<ISFSObject>
{
}
public class OnNotifyNewGuildJoiningRequestSignal : Signal<ISFSObject>
{
}
public class OnCancelGuildJoiningSignal : Signal<ISFSObject>
{
}
public class OnNotifyCanceledGuildJoiningRequestSignal : Signal<ISFSObject>
{
}
public class OnRespondGuildJoiningSignal : Signal<ISFSObject>
{
}
public class OnNotifyGuildJoiningRequestSignal : Signal<ISFSObject>
{
}
public class OnJoinGuildSignal : Signal<ISFSObject>
{
}
public class OnNotifyNewlyJoinedGuildMemberSignal : Signal<ISFSObject>
{
}
public class OnLeaveGuildSignal : Signal<ISFSObject>
{
}
public class OnNotifyLeftGuildMemberSignal : Signal<ISFSObject>
{
}
public class OnEditGuildInfoSignal : Signal<ISFSObject>
{
}
public class OnNotifyNewlyEditedGuildInfoSignal : Signal<ISFSObject>
{
}
public class OnKickGuildMemberSignal : Signal<ISFSObject>
{
}
public class OnNotifyKickedGuildMemberSignal : Signal<ISFSObject>
{
}
public class OnDisbandGuildSignal : Signal<ISFSObject>
{
}
public class OnNotifyDisbandedGuildSignal : Signal<ISFSObject>
{
}
public class OnWriteGuildNoticeSignal : Signal<ISFSObject>
{
}
public class OnNotifyNewGuildNoticeSignal : Signal<ISFSObject>
{
}
public class OnPromoteGuildMemberSignal : Signal<ISFSObject>
{
}
public class OnNotifyGuildMemberPromotionSignal : Signal<ISFSObject>
{
}
public class OnDonateGuildCoinSignal : Signal<ISFSObject>
{
}
public class OnNotifyNewlyDonatedGuildCoinSignal : Signal<ISFSObject>
{
}
public class OnLevelGuildUpSignal : Signal<ISFSObject>
{
}
public class OnNotifyGuildLeveledUpSignal : Signal<ISFSObject>
{
}
public class OnCheckInGuildSignal : Signal<ISFSObject>
{
}
public class OnNotifyGuildCheckInSignal : Signal<ISFSObject>
{
}
public class OnRegisterHeroForHireSignal : Signal<ISFSObject>
{
}
public class OnNotifyHeroAvailableForHireSignal : Signal<ISFSObject>
{
}
public class OnCallHeroBackSignal : Signal<ISFSObject>
{
}
public class OnNotifyCalledBackHeroSignal : Signal<ISFSObject>
{
}
public class OnGetGuildMembersDataSignal : Signal<ISFSObject>
{
}
public class OnNotifyNewlyHiredHeroSignal : Signal<ISFSObject>
{
}
public class OnStartScenarioGuildBattleSignal : Signal<ISFSObject>
{
}
public class OnEndScenarioGuildBattleSignal : Signal<ISFSObject>
{
}
public class OnNotifyDamageDealtToScenarioGuildBossSignal : Signal<ISFSObject>
{
}
public class OnResetScenarioGuildWorldSignal : Signal<ISFSObject>
{
}
public class OnNotifyNewlyResetScenarioGuildWorldSignal : Signal<ISFSObject>
{
}
public class OnClaimGemAccumulationEventRewardSignal : Signal<ISFSObject>
{
}
public class OnDisassembleHeroSignal : Signal<ISFSObject>
{
}
public class OnStartSecondArenaBattleSignal : Signal<ISFSObject>
{
}
public class OnEndSecondArenaBattleSignal : Signal<ISFSObject>
{
}
public class OnClaimSecondArenaEndSeasonRewardSignal : Signal<ISFSObject>
{
}
public class OnNotifySecondArenaNewSeasonStartedSignal : Signal<ISFSObject>
{
}
public class OnCheckOutSecondArenaLeaderBoardSignal : Signal<ISFSObject>
{
}
public class OnNotifyNewRankSignal : Signal<ISFSObject>
{
}
public class OnSellScrollSignal : Signal<ISFSObject>
{
}
public class OnExchangeReleaseNewHeroesRewardsSignal : Signal<ISFSObject>
{
}
public class OnReadNewSeasonRankDownGradeNotificationSignal : Signal<ISFSObject>
{
}
public class OnNotifyNewCrusadeNodesSignal : Signal<ISFSObject>
{
}
public class OnRandomCouponSamplingSignal : Signal<ISFSObject>
{
}
public class OnDelayedIapSuccessSignal : Signal<ISFSObject>
{
}
public class OnBindSocialAccountSignal : Signal<ISFSObject>
{
}
public class OnInsertSocketGemToEquipmentSignal : Signal<ISFSObject>
{
}
public class OnRemoveSocketGemFromEquipmentSignal : Signal<ISFSObject>
{
}
public class OnSellSocketGemSignal : Signal<ISFSObject>
{
}
public class OnFuseSocketGemSignal : Signal<ISFSObject>
{
}
public class OnReplaceSocketGemSignal : Signal<ISFSObject>
{
}
public class OnReadSimplifiedUserDataIngameSignal : Signal<ISFSObject>
{
}
public class OnSecondVipDailyCheckInSignal : Signal<ISFSObject>
{
}
public class OnHopscotchxRollDiceSignal : Signal<ISFSObject>
{
}
public class OnHopscotchResetMapSignal : Signal<ISFSObject>
{
}
public class OnLockHeroSignal : Signal<ISFSObject>
{
}
public class OnUnlockHeroSignal : Signal<ISFSObject>
{
}
public class OnTwoOfAKindFlipCardSignal : Signal<ISFSObject>
{
}
public class OnSwitchThemeSignal : Signal<ISFSObject>
{
}
public class OnEnhanceHeroSkillSignal : Signal<ISFSObject>
{
}
