/*
 * Routes a server's API status notification to the signal for the request it answers. When the
 * command runs, it wraps the inherited param in a RecNotifyApiStatus. It first tells the injected
 * WaitResponseManager, by the string form of sourceApi, which API has answered. It then switches
 * on the same sourceApi and dispatches that one object on at most one injected signal. StrangeIoC
 * property injection fills every signal and the manager before Execute, so the command keeps no
 * state of its own beyond these references. A sourceApi with no matching case still reaches the
 * manager but dispatches nothing.
 */
using strange.extensions.command.impl;

/// <summary>
/// A single fan-out point: each Execute handles one status message and makes at most one dispatch.
/// To support a new API status, add an injected signal property, add a case in the switch that
/// dispatches it, and bind that signal type in the injection context so [Inject] can fill the
/// property.
/// </summary>
public class OnApiStatusNotifiedCommand : ExtensionResponseBaseCommand
{
    /// <summary>
    /// The StrangeIoC injector sets every [Inject] property here before Execute; the command never
    /// assigns them itself. The switch reads each signal property once, in its own case, so a
    /// renamed property only needs its one case updated.
    /// </summary>
    [Inject]
    public OnDownloadConfigStatusReceivedSignal onDownloadConfigStatusReceivedSignal { get; set; }

    [Inject]
    public OnScenarioBattleStartStatusReceivedSignal onScenarioBattleStartStatusReceivedSignal { get; set; }

    [Inject]
    public OnScenarioBattleEndStatusReceivedSignal onScenarioBattleEndStatusReceivedSignal { get; set; }

    [Inject]
    public OnScenarioReviveStatusReceivedSignal onScenarioReviveStatusReceivedSignal { get; set; }

    /// <summary>
    /// The HERO_ADD, HERO_DISMISS and HERO_SWITCH cases use these hero signals. Their names end in
    /// StatusReceivedSignal while most later ones end in StatusSignal, so search by the CmdId, not
    /// by a naming pattern, when tracing a case.
    /// </summary>
    [Inject]
    public OnHeroAddStatusReceivedSignal onHeroAddStatusReceivedSignal { get; set; }

    [Inject]
    public OnHeroDismissStatusReceivedSignal onHeroDismissStatusReceivedSignal { get; set; }

    [Inject]
    public OnHeroSwitchStatusReceivedSignal onHeroSwitchStatusReceivedSignal { get; set; }

    [Inject]
    public OnHeroUpdateTeamStatusReceivedSignal onHeroUpdateTeamStatusReceivedSignal { get; set; }

    /// <summary>
    /// HERO_SELL dispatches here and HERO_COMBINE dispatches the next property, so the word order
    /// in these names does not follow the CmdId names.
    /// </summary>
    [Inject]
    public OnSellHeroStatusReceivedSignal onSellHeroStatusReceivedSignal { get; set; }

    [Inject]
    public OnCombineHeroStatusReceivedSignal onCombineHeroStatusReceivedSignal { get; set; }

    [Inject]
    public OnHeroUnequipItemStatusReceivedSignal onHeroUnequipItemStatusReceivedSignal { get; set; }

    /// <summary>
    /// HERO_EQUIP_ITEM dispatches this signal, while HERO_UNEQUIP_ITEM above dispatches a
    /// StatusReceivedSignal, even though the two commands pair up.
    /// </summary>
    [Inject]
    public OnHeroEquipItemStatusSignal onHeroEquipItemStatusSignal { get; set; }

    [Inject]
    public OnHeroUpgradeStatusSignal onHeroUpgradeStatusSignal { get; set; }

    [Inject]
    public OnEquipmentSellStatusSignal onEquipmentSellStatusSignal { get; set; }

    /// <summary>
    /// TEAM_SELECT dispatches this signal; SWITCH_MATES dispatches the next one, whose name adds a
    /// Get that the CmdId lacks.
    /// </summary>
    [Inject]
    public OnTeamSelectStatusSignal onTeamSelectStatusSignal { get; set; }

    [Inject]
    public OnGetSwitchMatesStatusSignal onGetSwitchMatesStatusSignal { get; set; }

    /// <summary>
    /// The tower signals serve TOWER_START_BATTLE, TOWER_END_BATTLE and TOWER_ACQUIRE_HERO in that
    /// order. The start and end CmdIds include BATTLE, but the property names do not.
    /// </summary>
    [Inject]
    public OnTowerStartStatusSignal onTowerStartStatusSignal { get; set; }

    [Inject]
    public OnTowerEndStatusSignal onTowerEndStatusSignal { get; set; }

    [Inject]
    public OnTowerAcquireHeroStatusSignal onTowerAcquireHeroStatusSignal { get; set; }

    /// <summary>
    /// The PvP signals serve PVP_FIND_OPPONENTS, PVP_START_BATTLE and PVP_END_BATTLE.
    /// UPDATE_FORMATION and PVP_LEADER_BOARD route to the Change and Get properties that follow.
    /// </summary>
    [Inject]
    public OnPvpFindOpponentsStatusSignal onPvpFindOpponentsStatusSignal { get; set; }

    [Inject]
    public OnPvpStartStatusSignal onPvpStartStatusSignal { get; set; }

    [Inject]
    public OnPvpEndStatusSignal onPvpEndStatusSignal { get; set; }

    [Inject]
    public OnChangeFormationStatusSignal onChangeFormationStatusSignal { get; set; }

    [Inject]
    public OnGetLeaderBoardStatusSignal onGetLeaderBoardStatusSignal { get; set; }

    [Inject]
    public OnReadMessageStatusSignal onReadMessageStatusSignal { get; set; }

    [Inject]
    public OnAchievementUpdateMetricStatusSignal onAchievementUpdateMetricStatusSignal { get; set; }

    [Inject]
    public OnAchievementClaimStatusSignal onAchievementClaimStatusSignal { get; set; }

    /// <summary>
    /// The property order here is reversed from the switch: SCENARIO_ELITE_START_BATTLE uses the
    /// second of these two properties and SCENARIO_ELITE_END_BATTLE uses the first.
    /// </summary>
    [Inject]
    public OnScenarioEliteEndStatusSignal onScenarioEliteEndStatusSignal { get; set; }

    [Inject]
    public OnScenarioEliteStartStatusSignal onScenarioEliteStartStatusSignal { get; set; }

    /// <summary>
    /// The mining signals serve the MINING_* and SEARCH_TARGET_MINE cases. MINING_START_ATTACK and
    /// MINING_END_ATTACK map to the onMine properties, not to onMining ones.
    /// </summary>
    [Inject]
    public OnMiningStartStatusSignal onMiningStartStatusSignal { get; set; }

    [Inject]
    public OnMiningClaimRewardStatusSignal onMiningClaimRewardStatusSignal { get; set; }

    [Inject]
    public OnSearchTargetMineStatusSignal onSearchTargetMineStatusSignal { get; set; }

    [Inject]
    public OnMineStartAttackStatusSignal onMineStartAttackStatusSignal { get; set; }

    [Inject]
    public OnMineEndAttackStatusSignal onMineEndAttackStatusSignal { get; set; }

    [Inject]
    public OnMiningFinishUpdateTeamMemberStatusSignal onMiningFinishUpdateTeamMemberStatusSignal { get; set; }

    [Inject]
    public OnMiningReadDefenseRecordStatusSignal onMiningReadDefenseRecordStatusSignal { get; set; }

    /// <summary>
    /// This is the only injected member that is not a signal. Execute calls it for every message
    /// before the switch, whether or not a case matches. Its type is qualified with its namespace
    /// because this file imports only the StrangeIoC command namespace.
    /// </summary>
    [Inject]
    public rot.main.datamanager.WaitResponseManager waitResponseManager { get; set; }

    /// <summary>
    /// BUY_ITEM dispatches here. The declaration sits after the manager instead of beside the other
    /// shop-like signals, but declaration order has no effect on injection or dispatch.
    /// </summary>
    [Inject]
    public OnBuyItemStatusSignal onBuyItemStatusSignal { get; set; }

    /// <summary>
    /// The TUTORIAL_SELECT_LEADER, TUTORIAL_UPDATE_PROGRESS and TUTORIAL_PREPARE_DATA cases use
    /// these three tutorial signals, one each.
    /// </summary>
    [Inject]
    public OnTutorialSelectLeaderStatusSignal onTutorialSelectLeaderStatusSignal { get; set; }

    [Inject]
    public OnTutorialUpdateProgressStatusSignal onTutorialUpdateProgressStatusSignal { get; set; }

    [Inject]
    public OnTutorialPrepareDataStatusSignal onTutorialPrepareDataStatusSignal { get; set; }

    /// <summary>
    /// SEND_FRIEND_REQUEST dispatches this property, so the CmdId carries a Send that the property
    /// name drops.
    /// </summary>
    [Inject]
    public OnFriendRequestStatusSignal onFriendRequestStatusSignal { get; set; }

    [Inject]
    public OnResponseFriendRequestStatusSignal onResponseFriendRequestStatusSignal { get; set; }

    [Inject]
    public OnUnfriendStatusSignal onUnfriendStatusSignal { get; set; }

    /// <summary>
    /// The SEND_CLOVER, SUGGEST_FRIEND, SEARCH_USER and READ_USER_DETAIL_INFO cases use these
    /// social signals, each on its own.
    /// </summary>
    [Inject]
    public OnSendCloverStatusSignal onSendCloverStatusSignal { get; set; }

    [Inject]
    public OnSuggestFriendStatusSignal onSuggestFriendStatusSignal { get; set; }

    [Inject]
    public OnSearchUserStatusSignal onSearchUserStatusSignal { get; set; }

    [Inject]
    public OnReadUserDetailInfoStatusSignal onReadUserDetailInfoStatusSignal { get; set; }

    [Inject]
    public OnReadHeroBookStatusSignal onReadHeroBookStatusSignal { get; set; }

    /// <summary>
    /// The gift-claim signals serve the CLAIM_LEVEL_UP_GIFT_EVENT, CLAIM_NEWBIE_GIFT,
    /// CLAIM_CHECK_IN_GIFT and CLAIM_FREE_KEY cases, one each.
    /// </summary>
    [Inject]
    public OnClaimLevelUpGiftEventStatusSignal onClaimLevelUpGiftEventStatusSignal { get; set; }

    [Inject]
    public OnClaimNewbieGiftStatusSignal onClaimNewbieGiftStatusSignal { get; set; }

    [Inject]
    public OnClaimCheckInGiftStatusSignal onClaimCheckInGiftStatusSignal { get; set; }

    [Inject]
    public OnClaimFreeKeyStatusSignal onClaimFreeKeyStatusSignal { get; set; }

    /// <summary>
    /// USE_MULTIPLE_RAID_TICKET and USE_RAID_TICKET have separate signals, so a listener on one
    /// never sees the status for the other.
    /// </summary>
    [Inject]
    public OnUseMultipleRaidTicketStatusSignal onUseMultipleRaidTicketStatusSignal { get; set; }

    [Inject]
    public OnUseRaidTicketStatusSignal onUseRaidTicketStatusSignal { get; set; }

    [Inject]
    public OnChangeDisplayNameStatusSignal onChangeDisplayNameStatusSignal { get; set; }

    /// <summary>
    /// The chat-room signals serve JOIN_ROOM, LEAVE_ROOM, PUBLIC_MESSAGE and ROOM_LIST.
    /// CHANGE_DISPLAY_NAME, just above, sits apart from them.
    /// </summary>
    [Inject]
    public OnJoinRoomStatusSignal onJoinRoomStatusSignal { get; set; }

    [Inject]
    public OnLeaveRoomStatusSignal onLeaveRoomStatusSignal { get; set; }

    [Inject]
    public OnPublicMessageStatusSignal onPublicMessageStatusSignal { get; set; }

    [Inject]
    public OnRoomListStatusSignal onRoomListStatusSignal { get; set; }

    /// <summary>
    /// EQUIPMENT_ENHANCE, HERO_RANK_UP, EQUIPMENT_RANK_UP and PVP_ENHANCE_FORMATION each dispatch
    /// one of these upgrade signals.
    /// </summary>
    [Inject]
    public OnEquipmentEnhanceStatusSignal onEquipmentEnhanceStatusSignal { get; set; }

    [Inject]
    public OnHeroRankUpStatusSignal onHeroRankUpStatusSignal { get; set; }

    [Inject]
    public OnEquipmentRankUpStatusSignal onEquipmentRankUpStatusSignal { get; set; }

    [Inject]
    public OnPvpEnhanceFormationStatusSignal onPvpEnhanceFormationStatusSignal { get; set; }

    /// <summary>
    /// The crusade signals serve START_CRUSADE, END_CRUSADE, OPEN_TREASURE and RESET_CRUSADE.
    /// OPEN_TREASURE has no Crusade in its CmdId, but it routes to the crusade treasure property.
    /// </summary>
    [Inject]
    public OnStartCrusadeStatusSignal onStartCrusadeStatusSignal { get; set; }

    [Inject]
    public OnEndCrusadeStatusSignal onEndCrusadeStatusSignal { get; set; }

    [Inject]
    public OnOpenCrusadeTreasureStatusSignal onOpenCrusadeTreasureStatusSignal { get; set; }

    [Inject]
    public OnResetCrusadeStatusSignal onResetCrusadeStatusSignal { get; set; }

    /// <summary>
    /// UPDATE_QUEST_METRIC dispatches this property. The type and property spell the word as
    /// Metris, so a text search for Metric will not find it.
    /// </summary>
    [Inject]
    public OnUpdateQuestMetrisStatusSignal onUpdateQuestMetrisStatusSignal { get; set; }

    [Inject]
    public OnClaimQuestRewardStatusSignal onClaimQuestRewardStatusSignal { get; set; }

    [Inject]
    public OnClaimQuestSerialRewardStatusSignal onClaimQuestSerialRewardStatusSignal { get; set; }

    [Inject]
    public OnRedeemGiftCodeStatusSignal onRedeemGiftCodeStatusSignal { get; set; }

    /// <summary>
    /// The IAP_SUCCESS status lands here; the monthly gem reward below is a separate claim with its
    /// own CmdId and signal.
    /// </summary>
    [Inject]
    public OnIapSuccessStatusSignal onIapSuccessStatusSignal { get; set; }

    [Inject]
    public OnClaimMonthlyGemDailyRewardStatusSignal onClaimMonthlyGemDailyRewardStatusSignal { get; set; }

    [Inject]
    public OnSlotMachineDoSpinStatusSignal onSlotMachineDoSpinStatusSignal { get; set; }

    /// <summary>
    /// This property and several after it reuse their type name with a capital first letter. C#
    /// allows a member to share its type's name, and the switch refers to these properties by that
    /// capitalized name.
    /// </summary>
    [Inject]
    public OnSlotMachineResetOngoingSessionStatusSignal OnSlotMachineResetOngoingSessionStatusSignal { get; set; }

    [Inject]
    public OnSlotMachinePeriodStatusSignal OnSlotMachinePeriodStatusSignal { get; set; }

    /// <summary>
    /// The daily boss signals serve DAILY_BOSS_START_BATTLE, DAILY_BOSS_END_BATTLE and
    /// DAILY_BOSS_REVIVE. The defense mode pair that follows uses the same capitalized naming.
    /// </summary>
    [Inject]
    public OnDailyBossStartBattleStatusSignal OnDailyBossStartBattleStatusSignal { get; set; }

    [Inject]
    public OnDailyBossEndBattleStatusSignal OnDailyBossEndBattleStatusSignal { get; set; }

    [Inject]
    public OnDailyBossReviveStatusSignal OnDailyBossReviveStatusSignal { get; set; }

    [Inject]
    public OnDefenseModeStartBattleStatusSignal OnDefenseModeStartBattleStatusSignal { get; set; }

    [Inject]
    public OnDefenseModeEndBattleStatusSignal OnDefenseModeEndBattleStatusSignal { get; set; }

    /// <summary>
    /// The defense mode kill and skill signals return to a lowercase first letter, unlike the start
    /// and end battle properties just above them.
    /// </summary>
    [Inject]
    public OnDefenseModeKillMonsterStatusSignal onDefenseModeKillMonsterStatusSignal { get; set; }

    [Inject]
    public OnDefenseModeUseSkillStatusSignal onDefenseModeUseSkillStatusSignal { get; set; }

    [Inject]
    public OnScrollSummoningStatusSignal onScrollSummoningStatusSignal { get; set; }

    [Inject]
    public OnClaimScenarioStarChestStatusSignal onClaimScenarioStarChestStatusSignal { get; set; }

    [Inject]
    public OnScenarioClearEventClaimRewardStatusSignal onScenarioClearEventClaimRewardStatusSignal { get; set; }

    /// <summary>
    /// The guild management signals that follow serve the GUILD_* cases and related CmdIds such as
    /// JOIN_GUILD and KICK_GUILD_MEMBER. CANCEL_GUILD_JOINING_REQUEST and
    /// RESPOND_GUILD_JOINING_REQUEST map to properties whose names drop the word Request.
    /// </summary>
    [Inject]
    public OnGuildCreateStatusSignal onGuildCreateStatusSignal { get; set; }

    [Inject]
    public OnGuildSuggestStatusSignal onGuildSuggestStatusSignal { get; set; }

    [Inject]
    public OnGuildSearchStatusSignal onGuildSearchStatusSignal { get; set; }

    [Inject]
    public OnGuildNameCheckStatusSignal onGuildNameCheckStatusSignal { get; set; }

    [Inject]
    public OnGuildSendJoiningRequestStatusSignal onGuildSendJoiningRequestStatusSignal { get; set; }

    [Inject]
    public OnCancelGuildJoiningStatusSignal onCancelGuildJoiningStatusSignal { get; set; }

    [Inject]
    public OnRespondGuildJoiningStatusSignal onRespondGuildJoiningStatusSignal { get; set; }

    [Inject]
    public OnJoinGuildStatusSignal onJoinGuildStatusSignal { get; set; }

    [Inject]
    public OnLeaveGuildStatusSignal onLeaveGuildStatusSignal { get; set; }

    [Inject]
    public OnEditGuildInfoStatusSignal onEditGuildInfoStatusSignal { get; set; }

    [Inject]
    public OnKickGuildMemberStatusSignal onKickGuildMemberStatusSignal { get; set; }

    [Inject]
    public OnDisbandGuildStatusSignal onDisbandGuildStatusSignal { get; set; }

    [Inject]
    public OnWriteGuildNoticeStatusSignal onWriteGuildNoticeStatusSignal { get; set; }

    [Inject]
    public OnPromoteGuildMemberStatusSignal onPromoteGuildMemberStatusSignal { get; set; }

    [Inject]
    public OnDonateGuildCoinStatusSignal onDonateGuildCoinStatusSignal { get; set; }

    [Inject]
    public OnLevelGuildUpStatusSignal onLevelGuildUpStatusSignal { get; set; }

    [Inject]
    public OnCheckInGuildStatusSignal onCheckInGuildStatusSignal { get; set; }

    /// <summary>
    /// REGISTER_HERO_FOR_HIRE and CALL_HERO_BACK each have a separate signal, even though they sit
    /// among the guild members.
    /// </summary>
    [Inject]
    public OnRegisterHeroForHireStatusSignal onRegisterHeroForHireStatusSignal { get; set; }

    [Inject]
    public OnCallHeroBackStatusSignal onCallHeroBackStatusSignal { get; set; }

    [Inject]
    public OnGetGuildMembersDataStatusSignal onGetGuildMembersDataStatusSignal { get; set; }

    /// <summary>
    /// START_SCENARIO_GUILD_BATTLE, END_SCENARIO_GUILD_BATTLE and RESET_SCENARIO_GUILD_WORLD use
    /// these three signals, each on its own.
    /// </summary>
    [Inject]
    public OnStartScenarioGuildBattleStatusSignal onStartScenarioGuildBattleStatusSignal { get; set; }

    [Inject]
    public OnEndScenarioGuildBattleStatusSignal onEndScenarioGuildBattleStatusSignal { get; set; }

    [Inject]
    public OnResetScenarioGuildWorldStatusSignal onResetScenarioGuildWorldStatusSignal { get; set; }

    [Inject]
    public OnClaimGemAccumulationEventRewardStatusSignal onClaimGemAccumulationEventRewardStatusSignal { get; set; }

    [Inject]
    public OnDisassembleHeroStatusSignal onDisassembleHeroStatusSignal { get; set; }

    /// <summary>
    /// The second arena signals serve the START, END, end-season reward and leaderboard CmdIds that
    /// carry SECOND_ARENA in their names.
    /// </summary>
    [Inject]
    public OnStartSecondArenaBattleStatusSignal onStartSecondArenaBattleStatusSignal { get; set; }

    [Inject]
    public OnEndSecondArenaBattleStatusSignal onEndSecondArenaBattleStatusSignal { get; set; }

    [Inject]
    public OnClaimSecondArenaEndSeasonRewardStatusSignal onClaimSecondArenaEndSeasonRewardStatusSignal { get; set; }

    [Inject]
    public OnCheckOutSecondArenaLeaderBoardStatusSignal onCheckOutSecondArenaLeaderBoardStatusSignal { get; set; }

    [Inject]
    public OnReadNewSeasonRankDownGradeNotificationStatusSignal onReadNewSeasonRankDownGradeNotificationStatusSignal { get; set; }

    [Inject]
    public OnSellScrollStatusSignal onSellScrollStatusSignal { get; set; }

    [Inject]
    public OnExchangeReleaseNewHeroesRewardsStatusSignal onExchangeReleaseNewHeroesRewardsStatusSignal { get; set; }

    [Inject]
    public OnRandomCouponSamplingStatusSignal onRandomCouponSamplingStatusSignal { get; set; }

    [Inject]
    public OnBindSocialAccountStatusSignal onBindSocialAccountStatusSignal { get; set; }

    /// <summary>
    /// The socket gem signals serve the INSERT, REMOVE, SELL, FUSE and REPLACE socket gem CmdIds,
    /// one each.
    /// </summary>
    [Inject]
    public OnInsertSocketGemToEquipmentStatusSignal onInsertSocketGemToEquipmentStatusSignal { get; set; }

    [Inject]
    public OnRemoveSocketGemFromEquipmentStatusSignal onRemoveSocketGemFromEquipmentStatusSignal { get; set; }

    [Inject]
    public OnSellSocketGemStatusSignal onSellSocketGemStatusSignal { get; set; }

    [Inject]
    public OnFuseSocketGemStatusSignal onFuseSocketGemStatusSignal { get; set; }

    [Inject]
    public OnReplaceSocketGemStatusSignal onReplaceSocketGemStatusSignal { get; set; }

    /// <summary>
    /// READ_SIMPLIFIED_USER_DATA dispatches this property, whose name adds an Ingame suffix that
    /// the CmdId lacks.
    /// </summary>
    [Inject]
    public OnReadSimplifiedUserDataIngameStatusSignal onReadSimplifiedUserDataIngameStatusSignal { get; set; }

    [Inject]
    public OnSecondVipDailyCheckInStatusSignal onSecondVipDailyCheckInStatusSignal { get; set; }

    /// <summary>
    /// HOPSCOTCHX_ROLL_DICE uses this property and HOPSCOTCHX_RESET_MAP uses the next one. Only the
    /// first property keeps the x in its name.
    /// </summary>
    [Inject]
    public OnHopscotchxRollDiceStatusSignal onHopscotchxRollDiceStatusSignal { get; set; }

    [Inject]
    public OnHopscotchResetMapStatusSignal onHopscotchResetMapStatusSignal { get; set; }

    /// <summary>
    /// LOCK_HERO and UNLOCK_HERO each have their own signal, so a listener watching both states
    /// must add itself to both.
    /// </summary>
    [Inject]
    public OnLockHeroStatusSignal onLockHeroStatusSignal { get; set; }

    [Inject]
    public OnUnlockHeroStatusSignal onUnlockHeroStatusSignal { get; set; }

    [Inject]
    public OnTwoOfAKindFlipCardStatusSignal onTwoOfAKindFlipCardStatusSignal { get; set; }

    [Inject]
    public OnSwitchThemeStatusSignal onSwitchThemeStatusSignal { get; set; }

    /// <summary>
    /// ENHANCE_HERO_SKILL, the last case in the switch, dispatches this signal.
    /// </summary>
    [Inject]
    public OnEnhanceHeroSkillStatusSignal onEnhanceHeroSkillStatusSignal { get; set; }

    /// <summary>
    /// Runs once per status message, after injection has filled every property. It uses param from
    /// the base class as its only input and returns nothing, so callers see its effect only through
    /// the manager call and the dispatched signal.
    /// </summary>
    public override void Execute()
    {
        // A single wrapper is built here, and whichever case matches passes this same instance to
        // its listeners, so changes one listener makes to it are visible to any listener that runs
        // later.
        RecNotifyApiStatus recNotifyApiStatus = new RecNotifyApiStatus(param);
        // This call comes before the switch, so the manager is told of the response even when no
        // case matches. Listeners run during Dispatch, so whatever they do already happens after
        // the manager has been told; moving this call after the switch would reverse that order.
        waitResponseManager.OnServerResponse(recNotifyApiStatus.sourceApi.ToString());

        // There is no default branch. An unlisted sourceApi falls through silently, and at most
        // one signal fires per message because every case ends in break.
        switch (recNotifyApiStatus.sourceApi)
        {
            // The cases follow the same pattern: the CmdId of the request that was answered picks
            // the signal, and the wrapper passes through unchanged.
            case CmdId.DOWNLOAD_CONFIG:
                onDownloadConfigStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SCENARIO_START_BATTLE:
                onScenarioBattleStartStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SCENARIO_END_BATTLE:
                onScenarioBattleEndStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SCENARIO_REVIVE:
                onScenarioReviveStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HERO_ADD:
                onHeroAddStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HERO_DISMISS:
                onHeroDismissStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HERO_SWITCH:
                onHeroSwitchStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;

            // The hero team, sell, combine, equip and upgrade statuses each map to their own
            // signal, so a listener sees only the result type it subscribed to.
            case CmdId.HERO_UPDATE_TEAM:
                onHeroUpdateTeamStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HERO_SELL:
                onSellHeroStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HERO_COMBINE:
                onCombineHeroStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HERO_UNEQUIP_ITEM:
                onHeroUnequipItemStatusReceivedSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HERO_EQUIP_ITEM:
                onHeroEquipItemStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HERO_UPGRADE:
                onHeroUpgradeStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.EQUIPMENT_SELL:
                onEquipmentSellStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.TEAM_SELECT:
                onTeamSelectStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // SWITCH_MATES is the one case in this group whose property name adds Get.
            case CmdId.SWITCH_MATES:
                onGetSwitchMatesStatusSignal.Dispatch(recNotifyApiStatus);
                break;

            case CmdId.TOWER_START_BATTLE:
                onTowerStartStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.TOWER_END_BATTLE:
                onTowerEndStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.TOWER_ACQUIRE_HERO:
                onTowerAcquireHeroStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.PVP_FIND_OPPONENTS:
                onPvpFindOpponentsStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.PVP_START_BATTLE:
                onPvpStartStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.PVP_END_BATTLE:
                onPvpEndStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // Formation updates go to a signal named Change, not Update; searching by the CmdId
            // finds this case.
            case CmdId.UPDATE_FORMATION:
                onChangeFormationStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // The leaderboard status is named Get in the property but has no Get in the CmdId.
            case CmdId.PVP_LEADER_BOARD:
                onGetLeaderBoardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.READ_MESSAGE:
                onReadMessageStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.ACHIEVEMENT_UPDATE_METRIC:
                onAchievementUpdateMetricStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.ACHIEVEMENT_CLAIM:
                onAchievementClaimStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // The elite start case comes before the end case here, in the reverse of their
            // declaration order.
            case CmdId.SCENARIO_ELITE_START_BATTLE:
                onScenarioEliteStartStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SCENARIO_ELITE_END_BATTLE:
                onScenarioEliteEndStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.MINING_START:
                onMiningStartStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.MINING_CLAIM_REWARD:
                onMiningClaimRewardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SEARCH_TARGET_MINE:
                onSearchTargetMineStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.MINING_START_ATTACK:
                onMineStartAttackStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.MINING_END_ATTACK:
                onMineEndAttackStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.MINING_FINISH_UPDATE_TEAM_MEMBER:
                onMiningFinishUpdateTeamMemberStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.MINING_READ_DEFENSE_RECORD:
                onMiningReadDefenseRecordStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // BUY_ITEM appears in the middle of the switch, though its property was declared after
            // the manager.
            case CmdId.BUY_ITEM:
                onBuyItemStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.TUTORIAL_SELECT_LEADER:
                onTutorialSelectLeaderStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.TUTORIAL_UPDATE_PROGRESS:
                onTutorialUpdateProgressStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.TUTORIAL_PREPARE_DATA:
                onTutorialPrepareDataStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SEND_FRIEND_REQUEST:
                onFriendRequestStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.RESPONSE_FRIEND_REQUEST:
                onResponseFriendRequestStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.UNFRIEND:
                onUnfriendStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SEND_CLOVER:
                onSendCloverStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SUGGEST_FRIEND:
                onSuggestFriendStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SEARCH_USER:
                onSearchUserStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.READ_USER_DETAIL_INFO:
                onReadUserDetailInfoStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.READ_HERO_BOOK:
                onReadHeroBookStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_LEVEL_UP_GIFT_EVENT:
                onClaimLevelUpGiftEventStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_NEWBIE_GIFT:
                onClaimNewbieGiftStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_CHECK_IN_GIFT:
                onClaimCheckInGiftStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_FREE_KEY:
                onClaimFreeKeyStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.USE_MULTIPLE_RAID_TICKET:
                onUseMultipleRaidTicketStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.USE_RAID_TICKET:
                onUseRaidTicketStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CHANGE_DISPLAY_NAME:
                onChangeDisplayNameStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.JOIN_ROOM:
                onJoinRoomStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.LEAVE_ROOM:
                onLeaveRoomStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.PUBLIC_MESSAGE:
                onPublicMessageStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.ROOM_LIST:
                onRoomListStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.EQUIPMENT_ENHANCE:
                onEquipmentEnhanceStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HERO_RANK_UP:
                onHeroRankUpStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.EQUIPMENT_RANK_UP:
                onEquipmentRankUpStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.PVP_ENHANCE_FORMATION:
                onPvpEnhanceFormationStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.START_CRUSADE:
                onStartCrusadeStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.END_CRUSADE:
                onEndCrusadeStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // The CmdId OPEN_TREASURE has no crusade prefix, yet it goes to the crusade treasure
            // signal, so any other treasure feature must not reuse this CmdId without changing
            // this route.
            case CmdId.OPEN_TREASURE:
                onOpenCrusadeTreasureStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.RESET_CRUSADE:
                onResetCrusadeStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // The quest metric status goes to the property spelled Metris.
            case CmdId.UPDATE_QUEST_METRIC:
                onUpdateQuestMetrisStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_QUEST_REWARD:
                onClaimQuestRewardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_QUEST_SERIAL_REWARD:
                onClaimQuestSerialRewardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.REDEEM_GIFT_CODE:
                onRedeemGiftCodeStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.IAP_SUCCESS:
                onIapSuccessStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_MONTHLY_GEM_DAILY_REWARD:
                onClaimMonthlyGemDailyRewardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SLOT_MACHINE_DO_SPIN:
                onSlotMachineDoSpinStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // This case and the next several use the capitalized property names, which match their
            // type names exactly.
            case CmdId.SLOT_MACHINE_RESET_ONGOING_SESSION:
                OnSlotMachineResetOngoingSessionStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SLOT_MACHINE_PERIOD:
                OnSlotMachinePeriodStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.DAILY_BOSS_START_BATTLE:
                OnDailyBossStartBattleStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.DAILY_BOSS_END_BATTLE:
                OnDailyBossEndBattleStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.DAILY_BOSS_REVIVE:
                OnDailyBossReviveStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.DEFENSE_MODE_START_BATTLE:
                OnDefenseModeStartBattleStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.DEFENSE_MODE_END_BATTLE:
                OnDefenseModeEndBattleStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // The kill-monster and use-skill statuses return to lowercase property names, unlike
            // the defense mode start and end cases above.
            case CmdId.DEFENSE_MODE_KILL_MONSTER:
                onDefenseModeKillMonsterStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.DEFENSE_MODE_USE_SKILL:
                onDefenseModeUseSkillStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SCROLL_SUMMONING:
                onScrollSummoningStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_SCENARIO_STAR_CHEST:
                onClaimScenarioStarChestStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_SCENARIO_CLEAR_EVENT_REWARD:
                onScenarioClearEventClaimRewardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.GUILD_CREATE:
                onGuildCreateStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.GUILD_SUGGEST:
                onGuildSuggestStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.GUILD_SEARCH:
                onGuildSearchStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.GUILD_NAME_CHECK:
                onGuildNameCheckStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.GUILD_SEND_JOINING_REQUEST:
                onGuildSendJoiningRequestStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CANCEL_GUILD_JOINING_REQUEST:
                onCancelGuildJoiningStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.RESPOND_GUILD_JOINING_REQUEST:
                onRespondGuildJoiningStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.JOIN_GUILD:
                onJoinGuildStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.LEAVE_GUILD:
                onLeaveGuildStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.EDIT_GUILD_INFO:
                onEditGuildInfoStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.KICK_GUILD_MEMBER:
                onKickGuildMemberStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.DISBAND_GUILD:
                onDisbandGuildStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.WRITE_GUILD_NOTICE:
                onWriteGuildNoticeStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.PROMOTE_GUILD_MEMBER:
                onPromoteGuildMemberStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.DONATE_GUILD_COIN:
                onDonateGuildCoinStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.LEVEL_GUILD_UP:
                onLevelGuildUpStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CHECK_IN_GUILD:
                onCheckInGuildStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.REGISTER_HERO_FOR_HIRE:
                onRegisterHeroForHireStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CALL_HERO_BACK:
                onCallHeroBackStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.GET_GUILD_MEMBERS_DATA:
                onGetGuildMembersDataStatusSignal.Dispatch(recNotifyApiStatus);
                break;

            // The guild scenario start, end and reset statuses use separate signals from the guild
            // management cases above.
            case CmdId.START_SCENARIO_GUILD_BATTLE:
                onStartScenarioGuildBattleStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.END_SCENARIO_GUILD_BATTLE:
                onEndScenarioGuildBattleStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.RESET_SCENARIO_GUILD_WORLD:
                onResetScenarioGuildWorldStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_GEM_ACCUMULATION_EVENT_REWARD:
                onClaimGemAccumulationEventRewardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.DISASSEMBLE_HERO:
                onDisassembleHeroStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.START_SECOND_ARENA_BATTLE:
                onStartSecondArenaBattleStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.END_SECOND_ARENA_BATTLE:
                onEndSecondArenaBattleStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CLAIM_SECOND_ARENA_END_SEASON_REWARD:
                onClaimSecondArenaEndSeasonRewardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.CHECK_OUT_SECOND_ARENA_LEADER_BOARD:
                onCheckOutSecondArenaLeaderBoardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.READ_NEW_SEASON_RANK_DOWN_GRADE_NOTIFICATION:
                onReadNewSeasonRankDownGradeNotificationStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SELL_SCROLL:
                onSellScrollStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.EXCHANGE_RELEASE_NEW_HEROES_REWARDS:
                onExchangeReleaseNewHeroesRewardsStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.RANDOM_COUPON_SAMPLING:
                onRandomCouponSamplingStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.BIND_SOCIAL_ACCOUNT:
                onBindSocialAccountStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.INSERT_SOCKET_GEM_TO_EQUIPMENT:
                onInsertSocketGemToEquipmentStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.REMOVE_SOCKET_GEM_FROM_EQUIPMENT:
                onRemoveSocketGemFromEquipmentStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SELL_SOCKET_GEM:
                onSellSocketGemStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.FUSE_SOCKET_GEM:
                onFuseSocketGemStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.REPLACE_SOCKET_GEM:
                onReplaceSocketGemStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // The CmdId carries no Ingame suffix, but the dispatched property does.
            case CmdId.READ_SIMPLIFIED_USER_DATA:
                onReadSimplifiedUserDataIngameStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SECOND_VIP_DAILY_CHECK_IN:
                onSecondVipDailyCheckInStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.HOPSCOTCHX_ROLL_DICE:
                onHopscotchxRollDiceStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // The reset status goes to onHopscotchResetMapStatusSignal, the property without the
            // x, while the roll status above uses the one with it.
            case CmdId.HOPSCOTCHX_RESET_MAP:
                onHopscotchResetMapStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.LOCK_HERO:
                onLockHeroStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.UNLOCK_HERO:
                onUnlockHeroStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.TWO_OF_A_KIND_FLIP_CARD:
                onTwoOfAKindFlipCardStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            case CmdId.SWITCH_THEME:
                onSwitchThemeStatusSignal.Dispatch(recNotifyApiStatus);
                break;
            // This is the last mapping. Adding a CmdId after it still needs both a new case here
            // and a new injected property above.
            case CmdId.ENHANCE_HERO_SKILL:
                onEnhanceHeroSkillStatusSignal.Dispatch(recNotifyApiStatus);
                break;
        }
    }
}
