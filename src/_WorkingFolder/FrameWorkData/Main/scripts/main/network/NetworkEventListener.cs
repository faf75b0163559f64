/*
 * Bridges the socket connector to the app's signal bus. After injection, RegisterEvent subscribes
 * to the connector's connection, login, room, user-variable, extension-response and send-request
 * events, and it builds a table that maps command names to signals carrying one ISFSObject. Each
 * private handler forwards the connector's arguments to one injected signal, and a null payload
 * object or list is first replaced by an empty one. An extension response is looked up by command
 * name; when a match is found its signal is dispatched and the wait-response manager is then told
 * the name. The manager also hears of each outgoing request the connector reports, and command
 * names missing from the table are dropped without any call.
 */
using System.Collections;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;
using UnityEngine;
using strange.extensions.signal.impl;
using System.Collections.Generic;

/// <summary>
/// All properties are filled by the injector before the PostConstruct method runs, and the class
/// has no constructor logic. Nothing here may use the connector or any signal until RegisterEvent
/// has been called.
/// </summary>
public class NetworkEventListener
{
    /// <summary>
    /// Source of every event handled below, and target of the DebugLog calls made when a null
    /// payload is swapped for an empty one. It must already be injected when RegisterEvent
    /// subscribes to it.
    /// </summary>
    [Inject]
    public rot.net.ROTConnector connector { get; set; }
    /// <summary>
    /// The signals in this first group take the connector's own argument types (bool, string, User,
    /// Room, ArrayList, error code). Their handlers dispatch them directly, without going through
    /// the command table.
    /// </summary>
    [Inject]
    public OnConnectionSignal connectionSignal { get; set; }
    [Inject]
    public OnConnectionLostSignal connectionLostSignal { get; set; }
    [Inject]
    public OnLoginSignal loginSignal { get; set; }
    [Inject]
    public OnLoginErrorSignal loginErrorSignal { get; set; }
    [Inject]
    public OnUserUpdateVariablesSignal userUpdateVariablesSignal { get; set; }
    [Inject]
    public OnRoomJoinSignal roomJoinSignal { get; set; }
    [Inject]
    public OnUserEnterRoomSignal userEnterRoomSignal { get; set; }
    [Inject]
    public OnUserExitRoomSignal userExitRoomSignal { get; set; }
    /// <summary>
    /// Unlike the signals after it, this one is not entered in the command table and is not
    /// dispatched by any handler shown here.
    /// </summary>
    [Inject]
    public OnExtensionResponseSignal extensionResponseSignal { get; set; }
	/// <summary>
	/// From here on, each signal carries a single ISFSObject and is entered in the command table
	/// under a CmdId string in RegisterEvent. A new response signal must be both injected here and
	/// added there, and it must be a Signal&lt;ISFSObject&gt; or the Add call will not compile.
	/// </summary>
	[Inject]
	public TestCmdSignal testCmdSignal { get; set; }

	/// <summary>
	/// Property names often differ from the command names they are keyed by; this one answers
	/// SCENARIO_START_BATTLE. To find which command reaches a signal, search RegisterEvent rather
	/// than relying on the name.
	/// </summary>
	[Inject]
	public OnScenarioBattleStartSignal userScenarioStartBattleSignal { get; set; }
	[Inject]
	public OnScenarioBattleEndSignal userScenarioEndBattleSignal { get; set; }
	[Inject]
	public OnScenarioReviveSignal userScenarioReviveSignal { get; set; }

    [Inject]
    public OnScenarioEliteStartReceivedSignal onScenarioEliteStartReceivedSignal { get; set; }

    [Inject]
    public OnScenarioEliteBattleEndSignal onScenarioEliteEndReceivedSignal { get; set; }

    [Inject]
    public OnUsingRaidTicketReceivedSignal onUsingRaidTicketReceivedSignal { get; set; }

    [Inject]
    public OnUseMultipleRaidTicketSignal onUseMultipleRaidTicketSignal { get; set; }

    /// <summary>
    /// Keyed in the command table by CmdId.SYVOTO_TEST.
    /// </summary>
    [Inject]
    public ReceiveSyvotoSignal receiveSyvotoSignal { get; set; }

    [Inject]
    public OnDownloadConfigReceivedSignal onDownloadConfigReceivedSignal {get; set;}

    /// <summary>
    /// Keyed by NOTIFY_API_STATUS. Like every table entry, after this signal is dispatched the
    /// wait-response manager's OnServerResponse is also called with that name.
    /// </summary>
    [Inject]
    public OnApiStatusNotifiedSignal onApiStatusNotifiedSignal { get; set; }

	[Inject]
	public OnHeroAddSignal onHeroAddSignal { get; set; }
	[Inject]
	public OnHeroDismissSignal onHeroDismissSignal { get; set; }
	[Inject]
	public OnHeroSwitchSignal onHeroSwitchSignal { get; set; }
	[Inject]
	public OnHeroUpdateTeamSignal onHeroUpdateTeamSignal { get; set; }

	[Inject]
	public OnSellHeroReceivedSignal onSellHeroReceivedSignal { get;set; }
	[Inject]
	public OnCombineHeroReceivedSignal onCombineHeroReceivedSignal { get; set; }
	[Inject]
	public OnHeroUnequipItemReceivedSignal onHeroUnequipItemReceivedSignal { get; set; }
	[Inject]
	public OnHeroEquipItemSignal onHeroEquipItemSignal { get; set; }
	[Inject]
	public OnHeroUpgradeSignal onHeroUpgradeSignal { get; set; }

	[Inject]
	public OnTeamSelectSignal onTeamSelectSignal { get; set; }

	[Inject]
	public OnEquipmentSellSignal onEquipmentSellSignal { get; set; }
    /// <summary>
    /// Keyed by SWITCH_MATES, not by a GET_ name.
    /// </summary>
    [Inject]
    public OnGetSwitchMatesSignal onGetSwitchMatesSignal { get; set; }

    [Inject]
    public OnTowerStartSignal onTowerStartSignal { get; set; }
    [Inject]
    public OnTowerEndSignal onTowerEndSignal { get; set; }
    [Inject]
    public OnTowerAcquireHeroSignal onTowerAcquireHeroSignal { get; set; }
    [Inject]
    public OnPvpFindOpponentsSignal onPvpFindOpponentsSignal { get; set; }
    [Inject]
    public OnPvpStartSignal onPvpStartSignal { get; set; }
    [Inject]
    public OnPvpEndSignal onPvpEndSignal { get; set; }
    /// <summary>
    /// Keyed by UPDATE_FORMATION in the command table.
    /// </summary>
    [Inject]
    public OnChangeFormationSignal onChangeFormationSignal { get; set; }
    [Inject]
    public OnGetLeaderBoardSignal onGetLeaderBoardSignal { get; set; }
    /// <summary>
    /// Keyed by SEND_MESSAGE, so it fires on the reply to the send command, not on a separate
    /// receive command.
    /// </summary>
    [Inject]
    public OnMessageReceivedSignal onMessageReceivedSignal { get; set; }
    [Inject]
    public OnReadMessageSignal onReadMessageSignal { get; set; }
    [Inject]
    public OnAchievementUpdateMetricSignal onAchievementUpdateMetricSignal { get; set; }
    [Inject]
    public OnAchievementClaimSignal onAchievementClaimSignal { get; set; }
    [Inject]
    public OnPvpUpdateRankSignal onPvpUpdateRankSignal { get; set; }
    [Inject]
    public OnMiningStartSignal onMiningStartSignal { get; set; }
    [Inject]
    public OnMiningUpdateSignal onMiningUpdateSignal { get; set; }
    [Inject]
    public OnMiningClaimRewardSignal onMiningClaimRewardSignal { get; set; }
    [Inject]
    public OnSearchTargetMineSignal onSearchTargetMineSignal { get; set; }
    [Inject]
    public OnMineStartAttackSignal onMineStartAttackSignal { get; set; }
    [Inject]
    public OnMineEndAttackSignal onMineEndAttackSignal { get; set; }
    [Inject]
    public OnMiningFinishUpdateTeamMemberSignal onMiningFinishUpdateTeamMemberSignal { get; set; }
    [Inject]
    public OnMiningReadDefenseRecordSignal onMiningReadDefenseRecordSignal { get; set; }
    /// <summary>
    /// Shared bookkeeping for request and reply. HandleSendRequestEvent passes it each outgoing
    /// command name, and HandleOnExtensionResponseEvent passes it only those reply names that are
    /// keys of the command table.
    /// </summary>
    [Inject]
    public rot.main.datamanager.WaitResponseManager waitResponseManager { get; set; }
    [Inject]
    public OnBuyItemSignal onBuyItemSignal { get; set; }
    [Inject]
    public OnSecretShopAppearSignal onSecretShopAppearSignal { get; set; }
    [Inject]
    public OnTutorialSelectLeaderSignal onTutorialSelectLeaderSignal { get; set; }
    [Inject]
    public OnTutorialUpdateProgressSignal onTutorialUpdateProgressSignal { get; set; }

    [Inject]
    public OnTutorialPrepareDataSignal onTutorialPrepareDataSignal { get; set; }

    [Inject]
    public OnFriendRequestSignal onFriendRequestSignal { get; set; }
    [Inject]
    public OnResponseFriendRequestSignal onResponseFriendRequestSignal { get; set; }
    /// <summary>
    /// Keyed by RECEIVE_FRIEND_REQUEST. It is added to the table apart from the other friend
    /// entries, but Add order has no effect on lookups.
    /// </summary>
    [Inject]
    public OnReceiveFriendRequestSignal onReceiveFriendRequestSignal { get; set; }
    [Inject]
    public OnUnfriendSignal onUnfriendSignal { get; set; }
    [Inject]
    public OnSendCloverSignal onSendCloverSignal { get; set; }
    [Inject]
    public OnSuggestFriendSignal onSuggestFriendSignal { get; set; }
    [Inject]
    public OnSearchUserSignal onSearchUserSignal { get; set; }
    [Inject]
    public OnReadUserDetailInfoSignal onReadUserDetailInfoSignal { get; set; }
    [Inject]
    public OnLevelUpRewardSignal onLevelUpRewardSignal { get; set; }
    [Inject]
    public OnReadHeroBookSignal onReadHeroBookSignal { get; set; }

    [Inject]
    public OnClaimLevelUpGiftEventSignal onClaimLevelUpGiftEventSignal { get; set; }

    [Inject]
    public OnClaimNewbieGiftSignal onClaimNewbieGiftSignal { get; set; }

    [Inject]
    public OnClaimCheckInGiftSignal onClaimCheckInGiftSignal { get; set; }

    [Inject]
    public OnClaimFreeKeySignal onClaimFreeKeySignal { get; set; }

    [Inject]
    public OnChangeDisplayNameSignal onChangeDisplayNameSignal { get; set; }

    [Inject]
    public OnLevelUpEventRewardSignal onLevelUpEventRewardSignal { get; set; }

    /// <summary>
    /// These room signals answer extension commands (ROOM_LIST, JOIN_ROOM, LEAVE_ROOM,
    /// PUBLIC_MESSAGE). They are separate from roomJoinSignal, which is driven by the connector's
    /// own room-join event.
    /// </summary>
    [Inject]
    public OnRoomListSignal onRoomListSignal { get; set; }

    [Inject]
    public OnJoinRoomSignal onJoinRoomSignal { get; set; }

    [Inject]
    public OnLeaveRoomSignal onLeaveRoomSignal { get; set; }

    [Inject]
    public OnPublicMessageSignal onPublicMessageSignal { get; set; }

    [Inject]
    public OnEquipmentEnhanceSignal onEquipmentEnhanceSignal { get; set; }

    [Inject]
    public OnHeroRankUpSignal onHeroRankUpSignal { get; set; }

    [Inject]
    public OnEquipmentRankUpSignal onEquipmentRankUpSignal { get; set; }

    [Inject]
    public OnPvpEnhanceFormationSignal onPvpEnhanceFormationSignal { get; set; }

    [Inject]
    public OnStartCrusadeSignal onStartCrusadeSignal { get; set; }

    [Inject]
    public OnEndCrusadeSignal onEndCrusadeSignal { get; set; }

    /// <summary>
    /// Keyed by OPEN_TREASURE.
    /// </summary>
    [Inject]
    public OnOpenCrusadeTreasureSignal onOpenCrusadeTreasureSignal { get; set; }

    [Inject]
    public OnResetCrusadeSignal onResetCrusadeSignal { get; set; }

    [Inject]
    public OnNewQuestSignal onNewQuestSignal { get; set; }

    /// <summary>
    /// Keyed by COMPLETED_QUESTS.
    /// </summary>
    [Inject]
    public OnCompletedQuestSignal onCompletedQuestSignal { get; set; }

    [Inject]
    public OnUpdateQuestMetricSignal onUpdateQuestMetricSignal { get; set; }

    [Inject]
    public OnClaimQuestRewardSignal onClaimQuestRewardSignal { get; set; }

    [Inject]
    public OnClaimQuestSerialRewardSignal onClaimQuestSerialRewardSignal { get; set; }

    [Inject]
    public OnRedeemGiftCodeSignal onRedeemGiftCodeSignal { get; set; }

    [Inject]
    public OnIapSuccessSignal onIapSuccessSignal { get; set; }

    [Inject]
    public OnClaimMonthlyGemDailyRewardSignal onClaimMonthlyGemDailyRewardSignal { get; set; }

    [Inject]
    public OnSlotMachineDoSpinSignal onSlotMachineDoSpinSignal { get; set; }

    /// <summary>
    /// The property has the same name as its type. In RegisterEvent the bare name resolves to this
    /// property, so the instance added to the table is the injected one.
    /// </summary>
    [Inject]
    public OnSlotMachineResetOngoingSessionSignal OnSlotMachineResetOngoingSessionSignal { get; set; }

    [Inject]
    public OnNotificationSignal OnNotificationSignal { get; set; }

    [Inject]
    public OnSlotMachinePeriodSignal OnSlotMachinePeriodSignal { get; set; }

    [Inject]
    public OnDailyBossStartBattleSignal OnDailyBossStartBattleSignal { get; set; }

    [Inject]
    public OnDailyBossEndBattleSignal OnDailyBossEndBattleSignal { get; set; }

    [Inject]
    public OnDailyBossReviveSignal OnDailyBossReviveSignal { get; set; }

    [Inject]
    public OnDefenseModeStartBattleSignal OnDefenseModeStartBattleSignal { get; set; }

    [Inject]
    public OnDefenseModeEndBattleSignal OnDefenseModeEndBattleSignal { get; set; }

    [Inject]
    public OnDefenseModeKillMonsterSignal onDefenseModeKillMonsterSignal { get; set; }

    [Inject]
    public OnDefenseModeUseSkillSignal onDefenseModeUseSkillSignal { get; set; }

    [Inject]
    public OnScrollSummoningSignal onScrollSummoningSignal { get; set; }

    [Inject]
    public OnClaimScenarioStarChestSignal onClaimScenarioStarChestSignal { get; set; }

    [Inject]
    public OnScenarioClearEventClaimRewardSignal onScenarioClearEventClaimRewardSignal { get; set; }

    [Inject]
    public OnNotifyScenarioClearDataSignal onNotifyScenarioClearDataSignal { get; set; }

    #region Guild

    /// <summary>
    /// Guild entries pair a request command with a NOTIFY_ command, and each has its own signal.
    /// Both kinds go through the same extension handler, so notify names are also passed to the
    /// wait-response manager.
    /// </summary>
    [Inject]
    public OnGuildCreateSignal onGuildCreateSignal { get; set; }

    [Inject]
    public OnGuildSuggestSignal onGuildSuggestSignal { get; set; }

    [Inject]
    public OnGuildSearchSignal onGuildSearchSignal { get; set; }

    [Inject]
    public OnGuildNameCheckSignal onGuildNameCheckSignal { get; set; }
    
    [Inject]
    public OnGuildSendJoiningRequestSignal onGuildSendJoiningRequestSignal { get; set; }

    [Inject]
    public OnNotifyNewGuildJoiningRequestSignal onNotifyNewGuildJoiningRequestSignal { get; set; }

    [Inject]
    public OnCancelGuildJoiningSignal onCancelGuildJoiningSignal { get; set; }

    [Inject]
    public OnNotifyCanceledGuildJoiningRequestSignal onNotifyCanceledGuildJoiningRequestSignal { get; set; }

    [Inject]
    public OnRespondGuildJoiningSignal onRespondGuildJoiningSignal { get; set; }

    [Inject]
    public OnNotifyGuildJoiningRequestSignal onNotifyGuildJoiningRequestSignal { get; set; }

    [Inject]
    public OnJoinGuildSignal onJoinGuildSignal { get; set; }

    [Inject]
    public OnNotifyNewlyJoinedGuildMemberSignal onNotifyNewlyJoinedGuildMemberSignal { get; set; }

    [Inject]
    public OnLeaveGuildSignal onLeaveGuildSignal { get; set; }

    [Inject]
    public OnNotifyLeftGuildMemberSignal onNotifyLeftGuildMemberSignal { get; set; }

    [Inject]
    public OnEditGuildInfoSignal onEditGuildInfoSignal { get; set; }

    [Inject]
    public OnNotifyNewlyEditedGuildInfoSignal onNotifyNewlyEditedGuildInfoSignal { get; set; }

    [Inject]
    public OnKickGuildMemberSignal onKickGuildMemberSignal { get; set; }

    [Inject]
    public OnNotifyKickedGuildMemberSignal onNotifyKickedGuildMemberSignal { get; set; }

    [Inject]
    public OnDisbandGuildSignal onDisbandGuildSignal { get; set; }

    [Inject]
    public OnNotifyDisbandedGuildSignal onNotifyDisbandedGuildSignal { get; set; }

    [Inject]
    public OnWriteGuildNoticeSignal onWriteGuildNoticeSignal { get; set; }

    [Inject]
    public OnNotifyNewGuildNoticeSignal onNotifyNewGuildNoticeSignal { get; set; }

    [Inject]
    public OnPromoteGuildMemberSignal onPromoteGuildMemberSignal { get; set; }

    [Inject]
    public OnNotifyGuildMemberPromotionSignal onNotifyGuildMemberPromotionSignal { get; set; }

    [Inject]
    public OnDonateGuildCoinSignal onDonateGuildCoinSignal { get; set; }

    [Inject]
    public OnNotifyNewlyDonatedGuildCoinSignal onNotifyNewlyDonatedGuildCoinSignal { get; set; }

    [Inject]
    public OnLevelGuildUpSignal onLevelGuildUpSignal { get; set; }

    [Inject]
    public OnNotifyGuildLeveledUpSignal onNotifyGuildLeveledUpSignal { get; set; }

    [Inject]
    public OnCheckInGuildSignal onCheckInGuildSignal { get; set; }

    [Inject]
    public OnNotifyGuildCheckInSignal onNotifyGuildCheckInSignal { get; set; }

    [Inject]
    public OnRegisterHeroForHireSignal onRegisterHeroForHireSignal { get; set; }

    [Inject]
    public OnNotifyHeroAvailableForHireSignal onNotifyHeroAvailableForHireSignal { get; set; }

    [Inject]
    public OnCallHeroBackSignal onCallHeroBackSignal { get; set; }

    [Inject]
    public OnNotifyCalledBackHeroSignal onNotifyCalledBackHeroSignal { get; set; }

    [Inject]
    public OnGetGuildMembersDataSignal onGetGuildMembersDataSignal { get; set; }

    [Inject]
    public OnNotifyNewlyHiredHeroSignal onNotifyNewlyHiredHeroSignal { get; set; }

    [Inject]
    public OnStartScenarioGuildBattleSignal onStartScenarioGuildBattleSignal { get; set; }

    [Inject]
    public OnEndScenarioGuildBattleSignal onEndScenarioGuildBattleSignal { get; set; }

    [Inject]
    public OnNotifyDamageDealtToScenarioGuildBossSignal onNotifyDamageDealtToScenarioGuildBossSignal { get; set; }

    [Inject]
    public OnResetScenarioGuildWorldSignal onResetScenarioGuildWorldSignal { get; set; }

    [Inject]
    public OnNotifyNewlyResetScenarioGuildWorldSignal onNotifyNewlyResetScenarioGuildWorldSignal { get; set; }
    #endregion

    #region GemAccumulationEvent

    /// <summary>
    /// Keyed by CLAIM_GEM_ACCUMULATION_EVENT_REWARD.
    /// </summary>
    [Inject]
    public OnClaimGemAccumulationEventRewardSignal onClaimGemAccumulationEventRewardSignal { get; set; }
    #endregion

    #region Disassemble
    /// <summary>
    /// Keyed by DISASSEMBLE_HERO.
    /// </summary>
    [Inject]
    public OnDisassembleHeroSignal onDisassembleHeroSignal { get; set; }
    #endregion

    #region SecondArena

    /// <summary>
    /// The second-arena signals are keyed by START_, END_ and CLAIM_SECOND_ARENA_END_SEASON_REWARD.
    /// </summary>
    [Inject]
    public OnStartSecondArenaBattleSignal onStartSecondArenaBattleSignal { get; set; }

    [Inject]
    public OnEndSecondArenaBattleSignal onEndSecondArenaBattleSignal { get; set; }

    [Inject]
    public OnClaimSecondArenaEndSeasonRewardSignal onClaimSecondArenaEndSeasonRewardSignal { get; set; }

    #endregion

    /// <summary>
    /// Declared outside the SecondArena region but handled the same way: it is keyed by
    /// NOTIFY_SECOND_ARENA_NEW_SEASON_STARTED in the table.
    /// </summary>
    [Inject]
    public OnNotifySecondArenaNewSeasonStartedSignal onNotifySecondArenaNewSeasonStartedSignal { get; set; }

    [Inject]
    public OnCheckOutSecondArenaLeaderBoardSignal onCheckOutSecondArenaLeaderBoardSignal { get; set; }

    /// <summary>
    /// Keyed by NOTIFY_NEW_RANK.
    /// </summary>
    [Inject]
    public OnNotifyNewRankSignal onNotifyNewRankSignal { get; set; }
    [Inject]
    public OnSellScrollSignal onSellScrollSignal { get; set; }

    #region ExchangeReleaseNewHeroesRewards

    /// <summary>
    /// Keyed by EXCHANGE_RELEASE_NEW_HEROES_REWARDS.
    /// </summary>
    [Inject]
    public OnExchangeReleaseNewHeroesRewardsSignal onExchangeReleaseNewHeroesRewardsSignal { get; set; }
    #endregion

    #region OnReadNewSeasonRankDownGradeNotificationSignal

    [Inject]
    public OnReadNewSeasonRankDownGradeNotificationSignal onReadNewSeasonRankDownGradeNotificationSignal { get; set; }
    #endregion

    #region OnNotifyFreeKeySignal

    [Inject]
    public OnNotifyFreeKeySignal onNotifyFreeKeySignal { get; set; }
    #endregion

    #region OnNotifyNewCrusadeNodesSignal

    [Inject]
    public OnNotifyNewCrusadeNodesSignal onNotifyNewCrusadeNodesSignal { get; set; }
    #endregion

    #region OnRandomCouponSamplingSignal

    [Inject]
    public OnRandomCouponSamplingSignal onRandomCouponSamplingSignal { get; set; }
    #endregion

    #region OnDelayedIapSuccessSignal

    /// <summary>
    /// Keyed by DELAYED_IAP_SUCCESS, separate from the IAP_SUCCESS entry, so each reaches its own
    /// signal.
    /// </summary>
    [Inject]
    public OnDelayedIapSuccessSignal onDelayedIapSuccessSignal { get; set; }
    #endregion
    #region OnBindSocialAccountSignal
    [Inject]
    public OnBindSocialAccountSignal onBindSocialAccountSignal { get; set; }
    #endregion

    #region OnInsertSocketGemToEquipmentSignal

    /// <summary>
    /// The five socket-gem signals are keyed by INSERT_, REMOVE_, SELL_, FUSE_ and REPLACE_
    /// socket-gem commands.
    /// </summary>
    [Inject]
    public OnInsertSocketGemToEquipmentSignal onInsertSocketGemToEquipmentSignal { get; set; }
    #endregion

    #region OnRemoveSocketGemFromEquipmentSignal

    [Inject]
    public OnRemoveSocketGemFromEquipmentSignal onRemoveSocketGemFromEquipmentSignal { get; set; }
    #endregion

    #region OnSellSocketGemSignal

    [Inject]
    public OnSellSocketGemSignal onSellSocketGemSignal { get; set; }
    #endregion

    #region OnFuseSocketGemSignal

    [Inject]
    public OnFuseSocketGemSignal onFuseSocketGemSignal { get; set; }
    #endregion

    #region OnReplaceSocketGemSignal

    [Inject]
    public OnReplaceSocketGemSignal onReplaceSocketGemSignal { get; set; }
    #endregion

    //Simplified User Data 4 In-game
    #region OnReadSimplifiedUserDataIngameSignal
    [Inject]
    public OnReadSimplifiedUserDataIngameSignal onReadSimplifiedUserDataIngameSignal { get; set; }
    #endregion

    //VIP Daily Check In
    #region OnSecondVipDailyCheckInSignal
    [Inject]
    public OnSecondVipDailyCheckInSignal onSecondVipDailyCheckInSignal { get; set; }
    #endregion

    //Hopscotch X
    #region OnHopscotchxRollDiceSignal
    [Inject]
    public OnHopscotchxRollDiceSignal onHopscotchxRollDiceSignal { get; set; }
    #endregion

    //Hopscotch X
    #region OnHopscotchResetMapSignal
    [Inject]
    public OnHopscotchResetMapSignal onHopscotchResetMapSignal { get; set; }
    #endregion

    #region OnLockHeroSignal
    /// <summary>
    /// Keyed by LOCK_HERO; the unlock signal below has its own UNLOCK_HERO key.
    /// </summary>
    [Inject]
    public OnLockHeroSignal onLockHeroSignal { get; set; }
    #endregion

    #region OnUnlockHeroSignal
    [Inject]
    public OnUnlockHeroSignal onUnlockHeroSignal { get; set; }

    #endregion

    #region OnTwoOfAKindFlipCardSignal
    [Inject]
    public OnTwoOfAKindFlipCardSignal onTwoOfAKindFlipCardSignal { get; set; }
    #endregion

    /// <summary>
    /// Keyed by SWITCH_THEME in the table.
    /// </summary>
    [Inject]
    public OnSwitchThemeSignal onSwitchThemeSignal { get; set; }

    #region OnEnhanceHeroSkillSignal
    /// <summary>
    /// Keyed by ENHANCE_HERO_SKILL; it is the last table entry.
    /// </summary>
    [Inject]
    public OnEnhanceHeroSkillSignal onEnhanceHeroSkillSignal { get; set; }
    #endregion

    /// <summary>
    /// Command table read by HandleOnExtensionResponseEvent. Keys are the strings that
    /// CmdId.X.ToString() yields, matched against incoming cmd with the default case-sensitive
    /// string comparison. It stays null until RegisterEvent builds it.
    /// </summary>
    private Dictionary<string, Signal<ISFSObject>> extensionResponseSignals;

    /// <summary>
    /// As a StrangeIoC PostConstruct method, it runs once injection has set every property above.
    /// Each += adds one handler, so calling it a second time would attach duplicate handlers and
    /// every event would dispatch twice.
    /// </summary>
    [PostConstruct]
    public void RegisterEvent()
    {
        connector.OnConnectionEvent += HandleOnConnectionEvent;
        connector.OnConnectionLostEvent += HandleOnConnectionLostEvent;
        connector.OnLoginEvent += HandleOnLoginEvent;
        connector.OnLoginErrorEvent += HandleOnLoginErrorEvent;
        connector.OnUserUpdateVariablesEvent += HandleOnUserUpdateVariablesEvent;
        connector.OnRoomJoinEvent += HandleOnRoomJoinEvent;
        connector.OnUserEnterRoomEvent += HandleOnUserEnterRoomEvent;
        connector.OnUserExitRoomEvent += HandleOnUserExitRoomEvent;
        // Extension responses are the only event routed through the command table, and that table
        // is built later in this same call.
        connector.OnExtensionResponseEvent += HandleOnExtensionResponseEvent;
        // Request-sent events feed only the wait-response manager; no signal is dispatched for
        // them.
        connector.OnSendRequestEvent += HandleSendRequestEvent;

        // Dictionary.Add throws ArgumentException on a duplicate key. If two lines added the same
        // command name, the second would throw, and every entry after it would be missing from the
        // table. Each command may therefore appear only once.
        extensionResponseSignals = new Dictionary<string, Signal<ISFSObject>>();
        // The earliest entries cover test, scenario, raid, config and API-status replies.
        extensionResponseSignals.Add(CmdId.TEST_CMD.ToString(), testCmdSignal);
		extensionResponseSignals.Add(CmdId.SCENARIO_START_BATTLE.ToString(), userScenarioStartBattleSignal);
		extensionResponseSignals.Add(CmdId.SCENARIO_END_BATTLE.ToString(), userScenarioEndBattleSignal);
		extensionResponseSignals.Add(CmdId.SCENARIO_REVIVE.ToString(), userScenarioReviveSignal);
		extensionResponseSignals.Add(CmdId.SCENARIO_ELITE_START_BATTLE.ToString(), onScenarioEliteStartReceivedSignal);
        extensionResponseSignals.Add(CmdId.SCENARIO_ELITE_END_BATTLE.ToString(), onScenarioEliteEndReceivedSignal);
        extensionResponseSignals.Add(CmdId.SYVOTO_TEST.ToString(), receiveSyvotoSignal);
        extensionResponseSignals.Add(CmdId.USE_RAID_TICKET.ToString(), onUsingRaidTicketReceivedSignal);
        extensionResponseSignals.Add(CmdId.USE_MULTIPLE_RAID_TICKET.ToString(), onUseMultipleRaidTicketSignal);
        extensionResponseSignals.Add(CmdId.DOWNLOAD_CONFIG.ToString(), onDownloadConfigReceivedSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_API_STATUS.ToString(), onApiStatusNotifiedSignal);

		// Hero roster commands.
		extensionResponseSignals.Add(CmdId.HERO_ADD.ToString(), onHeroAddSignal);
		extensionResponseSignals.Add(CmdId.HERO_DISMISS.ToString(), onHeroDismissSignal);
		extensionResponseSignals.Add(CmdId.HERO_SWITCH.ToString(), onHeroSwitchSignal);
		extensionResponseSignals.Add(CmdId.HERO_UPDATE_TEAM.ToString(), onHeroUpdateTeamSignal);

		// Hero sell, combine, equip, upgrade and equipment-sell replies.
		extensionResponseSignals.Add(CmdId.HERO_SELL.ToString(), onSellHeroReceivedSignal);
		extensionResponseSignals.Add(CmdId.HERO_COMBINE.ToString(), onCombineHeroReceivedSignal);
		extensionResponseSignals.Add(CmdId.HERO_UNEQUIP_ITEM.ToString(), onHeroUnequipItemReceivedSignal);
		extensionResponseSignals.Add(CmdId.HERO_EQUIP_ITEM.ToString(), onHeroEquipItemSignal);
		extensionResponseSignals.Add(CmdId.HERO_UPGRADE.ToString(), onHeroUpgradeSignal);
		extensionResponseSignals.Add(CmdId.EQUIPMENT_SELL.ToString(), onEquipmentSellSignal);

		extensionResponseSignals.Add(CmdId.TEAM_SELECT.ToString(), onTeamSelectSignal);
		extensionResponseSignals.Add(CmdId.SWITCH_MATES.ToString(), onGetSwitchMatesSignal);

		// Tower battle and hero-acquire replies.
		extensionResponseSignals.Add(CmdId.TOWER_START_BATTLE.ToString(), onTowerStartSignal);
		extensionResponseSignals.Add(CmdId.TOWER_END_BATTLE.ToString(), onTowerEndSignal);
		extensionResponseSignals.Add(CmdId.TOWER_ACQUIRE_HERO.ToString(), onTowerAcquireHeroSignal);

        // PVP, formation, leaderboard, messaging, achievement and rank replies.
        extensionResponseSignals.Add(CmdId.PVP_FIND_OPPONENTS.ToString(), onPvpFindOpponentsSignal);
        extensionResponseSignals.Add(CmdId.PVP_START_BATTLE.ToString(), onPvpStartSignal);
        extensionResponseSignals.Add(CmdId.PVP_END_BATTLE.ToString(), onPvpEndSignal);
        extensionResponseSignals.Add(CmdId.UPDATE_FORMATION.ToString(), onChangeFormationSignal);
        extensionResponseSignals.Add(CmdId.PVP_LEADER_BOARD.ToString(), onGetLeaderBoardSignal);
        extensionResponseSignals.Add(CmdId.SEND_MESSAGE.ToString(), onMessageReceivedSignal);
        extensionResponseSignals.Add(CmdId.READ_MESSAGE.ToString(), onReadMessageSignal);
        extensionResponseSignals.Add(CmdId.ACHIEVEMENT_UPDATE_METRIC.ToString(), onAchievementUpdateMetricSignal);
        extensionResponseSignals.Add(CmdId.ACHIEVEMENT_CLAIM.ToString(), onAchievementClaimSignal);
        extensionResponseSignals.Add(CmdId.PVP_UPDATE_RANK.ToString(), onPvpUpdateRankSignal);
        // Mining commands, covering both the player's own mining and attacks on other mines.
        extensionResponseSignals.Add(CmdId.MINING_START.ToString(), onMiningStartSignal);
        extensionResponseSignals.Add(CmdId.MINING_UPDATE.ToString(), onMiningUpdateSignal);
        extensionResponseSignals.Add(CmdId.MINING_CLAIM_REWARD.ToString(), onMiningClaimRewardSignal);
        extensionResponseSignals.Add(CmdId.SEARCH_TARGET_MINE.ToString(), onSearchTargetMineSignal);
        extensionResponseSignals.Add(CmdId.MINING_START_ATTACK.ToString(), onMineStartAttackSignal);
        extensionResponseSignals.Add(CmdId.MINING_END_ATTACK.ToString(), onMineEndAttackSignal);
        extensionResponseSignals.Add(CmdId.MINING_FINISH_UPDATE_TEAM_MEMBER.ToString(), onMiningFinishUpdateTeamMemberSignal);
        extensionResponseSignals.Add(CmdId.MINING_READ_DEFENSE_RECORD.ToString(), onMiningReadDefenseRecordSignal);
        extensionResponseSignals.Add(CmdId.BUY_ITEM.ToString(), onBuyItemSignal);
        extensionResponseSignals.Add(CmdId.SECRET_SHOP_APPEAR.ToString(), onSecretShopAppearSignal);

        // Tutorial commands.
        extensionResponseSignals.Add(CmdId.TUTORIAL_SELECT_LEADER.ToString(), onTutorialSelectLeaderSignal);
        extensionResponseSignals.Add(CmdId.TUTORIAL_UPDATE_PROGRESS.ToString(), onTutorialUpdateProgressSignal);
        extensionResponseSignals.Add(CmdId.TUTORIAL_PREPARE_DATA.ToString(), onTutorialPrepareDataSignal);

        // Friend, user lookup, level-up and gift commands.
        extensionResponseSignals.Add(CmdId.SEND_FRIEND_REQUEST.ToString(), onFriendRequestSignal);
        extensionResponseSignals.Add(CmdId.RESPONSE_FRIEND_REQUEST.ToString(), onResponseFriendRequestSignal);
        extensionResponseSignals.Add(CmdId.UNFRIEND.ToString(), onUnfriendSignal);
        extensionResponseSignals.Add(CmdId.SEND_CLOVER.ToString(), onSendCloverSignal);
        extensionResponseSignals.Add(CmdId.SUGGEST_FRIEND.ToString(), onSuggestFriendSignal);
        extensionResponseSignals.Add(CmdId.SEARCH_USER.ToString(), onSearchUserSignal);
        extensionResponseSignals.Add(CmdId.READ_USER_DETAIL_INFO.ToString(), onReadUserDetailInfoSignal);
        extensionResponseSignals.Add(CmdId.LEVEL_UP_REWARD.ToString(), onLevelUpRewardSignal);
        extensionResponseSignals.Add(CmdId.READ_HERO_BOOK.ToString(), onReadHeroBookSignal);
        extensionResponseSignals.Add(CmdId.RECEIVE_FRIEND_REQUEST.ToString(), onReceiveFriendRequestSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_LEVEL_UP_GIFT_EVENT.ToString(), onClaimLevelUpGiftEventSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_NEWBIE_GIFT.ToString(), onClaimNewbieGiftSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_CHECK_IN_GIFT.ToString(), onClaimCheckInGiftSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_FREE_KEY.ToString(), onClaimFreeKeySignal);
        extensionResponseSignals.Add(CmdId.CHANGE_DISPLAY_NAME.ToString(), onChangeDisplayNameSignal);
        extensionResponseSignals.Add(CmdId.LEVEL_UP_EVENT_REWARD.ToString(), onLevelUpEventRewardSignal);

        // Room, enhancement, rank-up and crusade commands.
        extensionResponseSignals.Add(CmdId.ROOM_LIST.ToString(), onRoomListSignal);
        extensionResponseSignals.Add(CmdId.JOIN_ROOM.ToString(), onJoinRoomSignal);
        extensionResponseSignals.Add(CmdId.LEAVE_ROOM.ToString(), onLeaveRoomSignal);
        extensionResponseSignals.Add(CmdId.PUBLIC_MESSAGE.ToString(), onPublicMessageSignal);
        extensionResponseSignals.Add(CmdId.EQUIPMENT_ENHANCE.ToString(), onEquipmentEnhanceSignal);
        extensionResponseSignals.Add(CmdId.HERO_RANK_UP.ToString(), onHeroRankUpSignal);
        extensionResponseSignals.Add(CmdId.EQUIPMENT_RANK_UP.ToString(), onEquipmentRankUpSignal);
        extensionResponseSignals.Add(CmdId.PVP_ENHANCE_FORMATION.ToString(), onPvpEnhanceFormationSignal);
        extensionResponseSignals.Add(CmdId.START_CRUSADE.ToString(), onStartCrusadeSignal);
        extensionResponseSignals.Add(CmdId.END_CRUSADE.ToString(), onEndCrusadeSignal);
        extensionResponseSignals.Add(CmdId.OPEN_TREASURE.ToString(), onOpenCrusadeTreasureSignal);
        extensionResponseSignals.Add(CmdId.RESET_CRUSADE.ToString(), onResetCrusadeSignal);

        // Quest commands.
        extensionResponseSignals.Add(CmdId.NEW_QUEST.ToString(), onNewQuestSignal);
        extensionResponseSignals.Add(CmdId.COMPLETED_QUESTS.ToString(), onCompletedQuestSignal);
        extensionResponseSignals.Add(CmdId.UPDATE_QUEST_METRIC.ToString(), onUpdateQuestMetricSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_QUEST_REWARD.ToString(), onClaimQuestRewardSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_QUEST_SERIAL_REWARD.ToString(), onClaimQuestSerialRewardSignal);

        extensionResponseSignals.Add(CmdId.REDEEM_GIFT_CODE.ToString(), onRedeemGiftCodeSignal);

        // Purchase and slot-machine commands. The slot-machine reset entry uses the property that
        // shares its type's name.
        extensionResponseSignals.Add(CmdId.IAP_SUCCESS.ToString(), onIapSuccessSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_MONTHLY_GEM_DAILY_REWARD.ToString(), onClaimMonthlyGemDailyRewardSignal);
        extensionResponseSignals.Add(CmdId.SLOT_MACHINE_DO_SPIN.ToString(), onSlotMachineDoSpinSignal);
        extensionResponseSignals.Add(CmdId.SLOT_MACHINE_RESET_ONGOING_SESSION.ToString(), OnSlotMachineResetOngoingSessionSignal);

        extensionResponseSignals.Add(CmdId.NOTIFICATION.ToString(), OnNotificationSignal);
        extensionResponseSignals.Add(CmdId.SLOT_MACHINE_PERIOD.ToString(), OnSlotMachinePeriodSignal);

        // Daily boss and defense mode battle commands.
        extensionResponseSignals.Add(CmdId.DAILY_BOSS_START_BATTLE.ToString(), OnDailyBossStartBattleSignal);
        extensionResponseSignals.Add(CmdId.DAILY_BOSS_END_BATTLE.ToString(), OnDailyBossEndBattleSignal);
        extensionResponseSignals.Add(CmdId.DAILY_BOSS_REVIVE.ToString(), OnDailyBossReviveSignal);

        extensionResponseSignals.Add(CmdId.DEFENSE_MODE_START_BATTLE.ToString(), OnDefenseModeStartBattleSignal);
        extensionResponseSignals.Add(CmdId.DEFENSE_MODE_END_BATTLE.ToString(), OnDefenseModeEndBattleSignal);
        extensionResponseSignals.Add(CmdId.DEFENSE_MODE_KILL_MONSTER.ToString(), onDefenseModeKillMonsterSignal);
        extensionResponseSignals.Add(CmdId.DEFENSE_MODE_USE_SKILL.ToString(), onDefenseModeUseSkillSignal);

        // Scroll summoning and scenario reward commands.
        extensionResponseSignals.Add(CmdId.SCROLL_SUMMONING.ToString(), onScrollSummoningSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_SCENARIO_STAR_CHEST.ToString(), onClaimScenarioStarChestSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_SCENARIO_CLEAR_EVENT_REWARD.ToString(), onScenarioClearEventClaimRewardSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_SCENARIO_CLEAR_DATA.ToString(), onNotifyScenarioClearDataSignal);

        // Guild block. Request replies and NOTIFY_ names sit side by side, one signal each.
        extensionResponseSignals.Add(CmdId.GUILD_CREATE.ToString(), onGuildCreateSignal);
        extensionResponseSignals.Add(CmdId.GUILD_SUGGEST.ToString(), onGuildSuggestSignal);
        extensionResponseSignals.Add(CmdId.GUILD_SEARCH.ToString(), onGuildSearchSignal);
        extensionResponseSignals.Add(CmdId.GUILD_NAME_CHECK.ToString(), onGuildNameCheckSignal);
        extensionResponseSignals.Add(CmdId.GUILD_SEND_JOINING_REQUEST.ToString(), onGuildSendJoiningRequestSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_NEW_GUILD_JOINING_REQUEST.ToString(), onNotifyNewGuildJoiningRequestSignal);
        extensionResponseSignals.Add(CmdId.CANCEL_GUILD_JOINING_REQUEST.ToString(), onCancelGuildJoiningSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_CANCELED_GUILD_JOINING_REQUEST.ToString(), onNotifyCanceledGuildJoiningRequestSignal);
        extensionResponseSignals.Add(CmdId.RESPOND_GUILD_JOINING_REQUEST.ToString(), onRespondGuildJoiningSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_GUILD_JOINING_REQUEST_STATUS.ToString(), onNotifyGuildJoiningRequestSignal);
        extensionResponseSignals.Add(CmdId.JOIN_GUILD.ToString(), onJoinGuildSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_NEWLY_JOINED_GUILD_MEMBER.ToString(), onNotifyNewlyJoinedGuildMemberSignal);
        extensionResponseSignals.Add(CmdId.LEAVE_GUILD.ToString(), onLeaveGuildSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_LEFT_GUILD_MEMBER.ToString(), onNotifyLeftGuildMemberSignal);
        extensionResponseSignals.Add(CmdId.EDIT_GUILD_INFO.ToString(), onEditGuildInfoSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_NEWLY_EDITED_GUILD_INFO.ToString(), onNotifyNewlyEditedGuildInfoSignal);
        extensionResponseSignals.Add(CmdId.KICK_GUILD_MEMBER.ToString(), onKickGuildMemberSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_KICKED_GUILD_MEMBER.ToString(), onNotifyKickedGuildMemberSignal);
        extensionResponseSignals.Add(CmdId.DISBAND_GUILD.ToString(), onDisbandGuildSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_DISBANDED_GUILD.ToString(), onNotifyDisbandedGuildSignal);
        extensionResponseSignals.Add(CmdId.WRITE_GUILD_NOTICE.ToString(), onWriteGuildNoticeSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_NEW_GUILD_NOTICE.ToString(), onNotifyNewGuildNoticeSignal);
        extensionResponseSignals.Add(CmdId.PROMOTE_GUILD_MEMBER.ToString(), onPromoteGuildMemberSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_GUILD_MEMBER_PROMOTION.ToString(), onNotifyGuildMemberPromotionSignal);
        extensionResponseSignals.Add(CmdId.DONATE_GUILD_COIN.ToString(), onDonateGuildCoinSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_NEWLY_DONATED_GUILD_COIN.ToString(), onNotifyNewlyDonatedGuildCoinSignal);
        extensionResponseSignals.Add(CmdId.LEVEL_GUILD_UP.ToString(), onLevelGuildUpSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_GUILD_LEVELED_UP.ToString(), onNotifyGuildLeveledUpSignal);
        extensionResponseSignals.Add(CmdId.CHECK_IN_GUILD.ToString(), onCheckInGuildSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_GUILD_CHECK_IN.ToString(), onNotifyGuildCheckInSignal);
        extensionResponseSignals.Add(CmdId.REGISTER_HERO_FOR_HIRE.ToString(), onRegisterHeroForHireSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_HERO_AVAILABLE_FOR_HIRE.ToString(), onNotifyHeroAvailableForHireSignal);
        extensionResponseSignals.Add(CmdId.CALL_HERO_BACK.ToString(), onCallHeroBackSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_CALLED_BACK_HERO.ToString(), onNotifyCalledBackHeroSignal);
        extensionResponseSignals.Add(CmdId.GET_GUILD_MEMBERS_DATA.ToString(), onGetGuildMembersDataSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_NEWLY_HIRED_HERO.ToString(), onNotifyNewlyHiredHeroSignal);
        extensionResponseSignals.Add(CmdId.START_SCENARIO_GUILD_BATTLE.ToString(), onStartScenarioGuildBattleSignal);
        extensionResponseSignals.Add(CmdId.END_SCENARIO_GUILD_BATTLE.ToString(), onEndScenarioGuildBattleSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_DAMAGE_DEALT_TO_SCENARIO_GUILD_BOSS.ToString(), onNotifyDamageDealtToScenarioGuildBossSignal);
        extensionResponseSignals.Add(CmdId.RESET_SCENARIO_GUILD_WORLD.ToString(), onResetScenarioGuildWorldSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_NEWLY_RESET_SCENARIO_GUILD_WORLD.ToString(), onNotifyNewlyResetScenarioGuildWorldSignal);

        extensionResponseSignals.Add(CmdId.CLAIM_GEM_ACCUMULATION_EVENT_REWARD.ToString(), onClaimGemAccumulationEventRewardSignal);

        extensionResponseSignals.Add(CmdId.DISASSEMBLE_HERO.ToString(), onDisassembleHeroSignal);

        // Second arena, scroll, exchange, rank, free key, crusade node and coupon commands.
        extensionResponseSignals.Add(CmdId.START_SECOND_ARENA_BATTLE.ToString(), onStartSecondArenaBattleSignal);
        extensionResponseSignals.Add(CmdId.END_SECOND_ARENA_BATTLE.ToString(), onEndSecondArenaBattleSignal);
        extensionResponseSignals.Add(CmdId.CLAIM_SECOND_ARENA_END_SEASON_REWARD.ToString(), onClaimSecondArenaEndSeasonRewardSignal);

        extensionResponseSignals.Add(CmdId.SELL_SCROLL.ToString(), onSellScrollSignal);
        extensionResponseSignals.Add(CmdId.EXCHANGE_RELEASE_NEW_HEROES_REWARDS.ToString(), onExchangeReleaseNewHeroesRewardsSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_SECOND_ARENA_NEW_SEASON_STARTED.ToString(), onNotifySecondArenaNewSeasonStartedSignal);
        extensionResponseSignals.Add(CmdId.CHECK_OUT_SECOND_ARENA_LEADER_BOARD.ToString(), onCheckOutSecondArenaLeaderBoardSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_NEW_RANK.ToString(), onNotifyNewRankSignal);
        extensionResponseSignals.Add(CmdId.READ_NEW_SEASON_RANK_DOWN_GRADE_NOTIFICATION.ToString(), onReadNewSeasonRankDownGradeNotificationSignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_FREE_KEY.ToString(), onNotifyFreeKeySignal);
        extensionResponseSignals.Add(CmdId.NOTIFY_NEW_CRUSADE_NODES.ToString(), onNotifyNewCrusadeNodesSignal);
        extensionResponseSignals.Add(CmdId.RANDOM_COUPON_SAMPLING.ToString(), onRandomCouponSamplingSignal);

        // Delayed IAP and social binding commands.
        extensionResponseSignals.Add(CmdId.DELAYED_IAP_SUCCESS.ToString(), onDelayedIapSuccessSignal);
        extensionResponseSignals.Add(CmdId.BIND_SOCIAL_ACCOUNT.ToString(), onBindSocialAccountSignal);

        // Socket gem commands.
        extensionResponseSignals.Add(CmdId.INSERT_SOCKET_GEM_TO_EQUIPMENT.ToString(), onInsertSocketGemToEquipmentSignal);
        extensionResponseSignals.Add(CmdId.REMOVE_SOCKET_GEM_FROM_EQUIPMENT.ToString(), onRemoveSocketGemFromEquipmentSignal);
        extensionResponseSignals.Add(CmdId.SELL_SOCKET_GEM.ToString(), onSellSocketGemSignal);
        extensionResponseSignals.Add(CmdId.FUSE_SOCKET_GEM.ToString(), onFuseSocketGemSignal);
        extensionResponseSignals.Add(CmdId.REPLACE_SOCKET_GEM.ToString(), onReplaceSocketGemSignal);

        // Keyed by READ_SIMPLIFIED_USER_DATA; the signal name adds "Ingame", which the key does
        // not.
        extensionResponseSignals.Add(CmdId.READ_SIMPLIFIED_USER_DATA.ToString(), onReadSimplifiedUserDataIngameSignal);

        extensionResponseSignals.Add(CmdId.SECOND_VIP_DAILY_CHECK_IN.ToString(), onSecondVipDailyCheckInSignal);

        // Keyed by HOPSCOTCHX_ROLL_DICE; the reset entry below uses HOPSCOTCHX_RESET_MAP with
        // onHopscotchResetMapSignal.
        extensionResponseSignals.Add(CmdId.HOPSCOTCHX_ROLL_DICE.ToString(), onHopscotchxRollDiceSignal);

        extensionResponseSignals.Add(CmdId.HOPSCOTCHX_RESET_MAP.ToString(), onHopscotchResetMapSignal);

        // Hero lock and unlock commands.
        extensionResponseSignals.Add(CmdId.LOCK_HERO.ToString(), onLockHeroSignal);
        extensionResponseSignals.Add(CmdId.UNLOCK_HERO.ToString(), onUnlockHeroSignal);

        extensionResponseSignals.Add(CmdId.TWO_OF_A_KIND_FLIP_CARD.ToString(), onTwoOfAKindFlipCardSignal);

        extensionResponseSignals.Add(CmdId.SWITCH_THEME.ToString(), onSwitchThemeSignal);

        extensionResponseSignals.Add(CmdId.ENHANCE_HERO_SKILL.ToString(), onEnhanceHeroSkillSignal);
    }

    private void TestCmd(ISFSObject param)
    {
    }

    /// <summary>
    /// Routes one extension response to its signal. sourceRoom and packetId are accepted but not
    /// used. Example: cmd "HERO_ADD" with a null param becomes an empty SFSObject, onHeroAddSignal
    /// is dispatched with it, and then OnServerResponse("HERO_ADD") is called. A cmd that is not a
    /// key of the table triggers nothing at all.
    /// </summary>
    private void HandleOnExtensionResponseEvent(string cmd, int sourceRoom, ISFSObject param, long packetId)
    {
        // A null param is replaced so that listeners always receive an object; the replacement is
        // logged through the connector.
        if (param == null)
        {
            connector.DebugLog(this.GetType() + " HandleOnExtensionResponseEvent: 'param' is null, init new one to prevent null binding");
            param = new SFSObject();
        }
        // Unmatched names return without a dispatch and without calling the wait-response manager,
        // so any wait on such a name is not ended here.
        if (extensionResponseSignals.ContainsKey(cmd))
        {
            // Dispatch calls the signal's listeners before returning, so they run while the
            // wait-response manager still has this reply marked as pending.
            extensionResponseSignals[cmd].Dispatch(param);
            // Called only after a successful lookup, with the same cmd string used as the key.
            waitResponseManager.OnServerResponse(cmd);
        }
    }

    /// <summary>
    /// Passes the connector's Room and User through unchanged, with no null check.
    /// </summary>
    private void HandleOnUserExitRoomEvent(Room room, User user)
    {
        userExitRoomSignal.Dispatch(room, user);
    }

    /// <summary>
    /// Passes the connector's Room and User through unchanged, with no null check.
    /// </summary>
    private void HandleOnUserEnterRoomEvent(Room room, User user)
    {
        userEnterRoomSignal.Dispatch(room, user);
    }

    /// <summary>
    /// Connector-level room join, distinct from the JOIN_ROOM extension command in the table.
    /// </summary>
    private void HandleOnRoomJoinEvent(Room room)
    {
        roomJoinSignal.Dispatch(room);
    }

    /// <summary>
    /// The user is passed as given. Only the changed-variable list is guarded against null.
    /// </summary>
    private void HandleOnUserUpdateVariablesEvent(User user, ArrayList changedVars)
    {
        // A null list becomes an empty ArrayList so that listeners can enumerate it without a null
        // check; the swap is logged.
        if (changedVars == null)
        {
            connector.DebugLog(this.GetType() + " HandleOnUserUpdateVariablesEvent: 'changedVars' is null, init new one to prevent null binding");
            changedVars = new ArrayList();
        }
        userUpdateVariablesSignal.Dispatch(user, changedVars);
    }

    /// <summary>
    /// The error code and message are forwarded unchanged.
    /// </summary>
    private void HandleOnLoginErrorEvent(int errorCode, string errorMsg)
    {
        loginErrorSignal.Dispatch(errorCode, errorMsg);
    }

    /// <summary>
    /// Forwards the logged-in user with the login payload. A null payload is swapped for an empty
    /// SFSObject and logged first.
    /// </summary>
    private void HandleOnLoginEvent(User user, ISFSObject data)
    {
        if (data == null)
        {
            connector.DebugLog(this.GetType() + " HandleOnLoginEvent: 'data' is null, init new one to prevent null binding");
            data = new SFSObject();
        }
        loginSignal.Dispatch(user, data);
    }

    /// <summary>
    /// The error string is forwarded as given, including null, because no replacement is made here.
    /// </summary>
    private void HandleOnConnectionLostEvent(string error)
    {
        connectionLostSignal.Dispatch(error);
    }

    /// <summary>
    /// The same signal carries both outcomes: success is true or false.
    /// </summary>
    private void HandleOnConnectionEvent(bool success)
    {
        connectionSignal.Dispatch(success);
    }

    /// <summary>
    /// Tells the wait-response manager a command was sent. HandleOnExtensionResponseEvent reports
    /// the matching reply by name later.
    /// </summary>
    private void HandleSendRequestEvent(string cmd)
    {
        waitResponseManager.OnSendRequest(cmd);
    }
}
