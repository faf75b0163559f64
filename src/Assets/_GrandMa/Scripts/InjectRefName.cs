/// <summary>
/// Holds string constants that name popups, panels and other UI pieces, one public const per name.
/// The #region blocks only group entries in the editor and change nothing in the compiled class.
/// Being const, each value is copied at compile time into every place that reads it, so an edited
/// value reaches only code rebuilt against this class. A value is not always the constant's name in
/// another casing: some drop the Popup ending, swap words or use other capitals, so the literal on
/// the right is the string to match. No two values are equal, so each string leads back to exactly
/// one constant.
/// </summary>
public class InjectName
{
	public const string HERO_INFO_POPUP = "HeroInfoPopup";
	public const string DUNGEON_HERO_INFO_POPUP = "DungeonHeroInfoPopup";
	public const string HERO_AND_ITEM_POPUP = "HeroAndItemPopup";
	public const string ACHIEVEMENT_POPUP = "AchievementPopup";
#region quest
	public const string MAIN_QUEST_EXTENSION = "MainQuestExtension";
#endregion
	public const string DIALOG_POPUP = "DialogPopup";			

	/// <summary>
	/// The name ends in NOTI but the value ends in Popup; the same holds for the next line.
	/// </summary>
	public const string NEW_MAINQUEST_NOTI = "NewMainquestPopup";
	public const string COMPLETE_MAINQUEST_NOTI = "CompleteMainquestPopup";	
#region hero
	/// <summary>
	/// The value starts with a lowercase m, and ordinal string equality is case-sensitive, so
	/// "MerchantShopPopup" would not match it. It sits in the hero region, which has no effect on
	/// compiled code.
	/// </summary>
	public const string MERCHANT_SHOP_POPUP = "merchantShopPopup";

	public const string HERO_UPGRADE_POPUP = "HeroUpgradePopup";
	/// <summary>
	/// The value carries a Hero prefix that the constant name lacks.
	/// </summary>
	public const string TEAM_MATE_POPUP = "HeroTeamMatePopup";
	public const string CONFIRM_POPUP = "ConfirmPopup";
	public const string UPGRADE_CONFIRM_POPUP = "UpgradeConfirmPopup";
	public const string HERO_COMBINE_POPUP = "HeroCombinePopup";
	public const string ERROR_POPUP = "ErrorPopup";
	public const string COMBINE_CONFIRM_POPUP = "CombineConfirmPopup";
	public const string COMBINE_RESULT_POPUP = "CombineResultPopup";
#endregion
	public const string MATE_LIST_MEMBER_POPUP = "MateListMemberPopup";
	
#region Arena
	/// <summary>
	/// The value is spelled "ArenaFormaionPopup", which differs from the constant name, and any
	/// match must use that exact spelling.
	/// </summary>
	public const string ARENA_FORMATION_POPUP = "ArenaFormaionPopup";
#endregion
	public const string BATTLE_MENU_POPUP = "BattleMenuPopup";
	public const string CAMPAIGN_MENU_POPUP = "CampaignMenuPopup";
#region Tower of Devil
	/// <summary>
	/// This value ends in UI rather than Popup, unlike its neighbour in the same region.
	/// </summary>
	public const string TOWER_OF_DEVIL_UI = "TowerOfDevilUI";
	public const string DEVIL_PIECE_POPUP = "DevilPiecePopup";
#endregion
	public const string EQUIPMENT_INFO_POPUP = "EquipmentInfoPopup";
#region battle
	/// <summary>
	/// This is a panel name rather than a popup, like the joystick entry below it.
	/// </summary>
	public const string MAIN_PANEL = "MainPanel";
	public const string JOYSTICK = "Joystick";
#endregion
	public const string EQUIPMENT_COMPARER_POPUP = "EquipmentComparerPopup";
	public const string EQUIP_EQUIPMENT_POPUP = "EquipEquipmentPopup";
	public const string DUNGEON_BRIEFING_POPUP = "DungeonBriefingPopup";

#region chatPopup
	public const string CHAT_POPUP = "ChatPopup";	
#endregion
	public const string UPGRADE_SUCCESS_POPUP = "UpgradeSuccessPopup";
	public const string HERO_COMBINE_SCROLL_POPUP = "HeroCombineScrollPopup";
	public const string COMBINE_SCROLL_INFO_POPUP = "CombineScrollInfoPopup";
	
#region friend	
	public const string FRIEND_POPUP = "FriendPopup";
#endregion
	
#region message
	public const string MESSAGE_POPUP = "MessagePopup";
#endregion
	public const string OFFLINE_MODE_POPUP = "OfflineModePopup";
	public const string CAVE_TEAM_FORMATION_POPUP = "CaveTeamFormationPopup";
	public const string ENEMY_GUARD_TEAM_POPUP = "EnemyGuardTeamPopup";
	public const string MY_MINE_GUARD_TEAM_POPUP = "MyMineGuardTeamPopup";
	public const string ARENA_POPUP = "ArenaPopup";

#region SecondArena
	public const string SECOND_ARENA_POPUP = "SecondArenaPopup";
	/// <summary>
	/// The name says PERSONAL_SUMMARY while the value says FormationSummary; only the value's
	/// wording counts when matching.
	/// </summary>
	public const string SECOND_ARENA_PERSONAL_SUMMARY = "SecondArenaFormationSummary";
	
#endregion	
	public const string ARENA_LEADERBOARD_POPUP = "ArenaLeaderboardPopup";
	public const string SECOND_ARENA_REWARD_INFO_POPUP = "SecondArenaRewardInfoPopup";
	
	public const string ARENA_RECORD_POPUP= "ArenaRecordPopup";
	public const string FORMATION_PREVIEW_POPUP = "FormationPreviewPopup";
	public const string HERO_PREVIEW_IN_BOOK_POPUP = "HeroPreviewInBookPopup";
	public const string BOOK_POPUP = "BookPopup";
	public const string STATISTICS_POPUP = "StatisticsPopup";
	public const string SKILL_BASE_INFO_POPUP = "SkillBaseInfoPopup";
	public const string EQUIPMENT_SIMPLE_INFO_POPUP = "EquipmentSimpleInfoPopup";
	public const string ITEM_RECEIVE_POPUP = "ItemReceivePopup";
	public const string WAITING_RESPONSE_POPUP = "WaitingResponsePopup";
#region gift
	public const string COLLECT_GIFT_POPUP = "CollectGiftPopup";
#endregion
	public const string OFFLINEMODE_LOG_POPUP = "OfflineModeLogPopup";
	public const string SELECT_MINING_POPUP = "SelectMiningPopup";
	public const string VICTORY_CONGRATS_POPUP = "VictoryCongratsPopup";
	/// <summary>
	/// The value begins with OM instead of OfflineMode and ends in "POpup" with a capital O, so a
	/// case-sensitive match needs exactly that form.
	/// </summary>
	public const string OFFLINE_MODE_READ_RECORD_RESULT = "OMReadRecordResultPOpup";
#region startgame

	public const string START_GAME_POPUP = "StartGamePopup";
#endregion
#region signin
	public const string SIGNIN_POPUP = "SignInPopup";
#endregion
	/// <summary>
	/// This and the arena rule entry also end in "POpup" with a capital O.
	/// </summary>
	public const string OFFLINEMODE_RULE_POPUP = "OfflineModeRulePOpup";
	public const string ARENA_RULE_POPUP = "ArenaRulePOpup";
	public const string SETTING_POPUP = "SettingPopup";

#region Arena Shop
	/// <summary>
	/// The value has no Popup ending; the secret, gem and defense shop entries below follow the
	/// same form.
	/// </summary>
	public const string ARENA_SHOP_POPUP = "ArenaShop";
#endregion

	public const string SECRET_SHOP_POPUP = "SecretShop";
	public const string COMBINE_SCROLL_BUY_CONFIRM_POPUP = "CombineScrollBuyConfirmPopup";
	public const string EQUIPMENT_BUY_CONFIRM_POPUP = "EquipmentBuyConfirmPopup";
	
#region Hero Rankup
	public const string HERO_RANKUP_POPUP = "HeroRankupPopup";
	public const string RANKUP_RESULT_POPUP = "RankupResultPopup";
#endregion
	
	public const string SCROLL_PLACE_POPUP = "ScrollPlacePopup";
	public const string HERO_COMBINE_RESULT_POPUP = "HeroCombineResultPopup";

	public const string EQUIPMENT_RANKUP_RESULT_POPUP = "EquipmentRankupResultPopup";
	/// <summary>
	/// This is a panel name, as is the revive entry further down, not a popup.
	/// </summary>
	public const string PAUSE_PANEL = "PausePanel";

#region Crusade
	public const string CRUSADE_ISLAND_INFO_POPUP = "CrusadeIslandInfoPopup";
	public const string CRUSADE_OPEN_CHEST_POPUP = "CrusadeOpenChestPopup";
	public const string CRUSADE_SHOP_POPUP = "CrusadeShopPopup";
	public const string CRUSADEMODE_RULE_POPUP = "CrusadeModeRulePopup";
#endregion

	public const string REVIVE_PANEL = "RevivePanel";
	
#region Gift
	/// <summary>
	/// These two gift values have neither a Popup nor a Panel ending.
	/// </summary>
	public const string RECEIVE_GIFT = "ReceiveGift";
	public const string SERIAL_MAINQUEST_GIFT = "SerialMainquestGift";
#endregion
	public const string HERO_BUY_CONFIRM_POPUP = "HeroBuyConfirmPopup";
	public const string COUPON_BUY_CONFIRM_POPUP = "CouponBuyConfirmPopup";
	
	public const string CHALLENGE_FAILED_POPUP = "ChallengeFailedPopup";
	
#region DEVIL
	public const string DEVIL_ACQUIRE_RESULT_POPUP = "DevilAcquireResultPopup";
#endregion
	
	public const string GIFT_CODE_ERROR_POPUP = "GiftCodeErrorPopup";
	
	public const string FIRST_TOPUP_POPUP = "FirstTopupPopup";
	
#region SLOT MACHINE
	public const string SLOT_MACHINE_POPUP = "SlotMachinePopup";
	public const string BUY_SLOT_MACHINE_TOKEN_POPUP = "BuySlotMachineTokenPopup";
	public const string SLOT_MACHINE_RULE_POPUP = "SlotMachineRulePopup";
#endregion

	public const string GEM_SHOP_POPUP = "GemShop";
	public const string DEFENSE_SHOP_POPUP = "DefenseShop";
	
#region GUILD DUNGEON
	public const string GUILD_DUNGEON_INFO_POPUP = "GuildDungeonInfoPopup";
	public const string GUILD_BOSS_BRIEFING_POPUP = "GuildBossBriefingPopup";
	public const string GUILD_BOSS_HERO_POPUP = "GuildBossHeroPopup";
	public const string GUILD_SHOP_POPUP = "GuildShopPopup";
#endregion
	
#region INN
	public const string GUILD_INN_POPUP = "GuildInnPopup";
	public const string GUILD_INN_SELECT_TARGET_HERO_POPUP = "GuildInnSelectTargetHeroPopup";
	public const string GUILD_INN_RULE_POPUP = "GuildInnRulePopup";
#endregion

	public const string GUILD_DAMAGE_RANKING_POPUP = "GuildBossDamageRankingPopup";
	
	/// <summary>
	/// The value names a tooltip rather than a popup.
	/// </summary>
	public const string GUILD_CHEST_REWARD_TOOLTIP = "GuildChestRewardTooltip";
	/// <summary>
	/// The words run in the opposite order from the name, "DrawShop" rather than "ShopDraw".
	/// </summary>
	public const string SHOP_DRAW_POPUP = "DrawShopPopup";
	public const string HERO_COMBINE_PREPARE_POPUP = "HeroCombinePreparePopup";
	/// <summary>
	/// The value drops the Scroll word that the constant name has.
	/// </summary>
	public const string SCROLL_SUMMON_RESULT_POPUP = "SummonResultPopup";
	
#region SOCKET
	public const string SOCKET_GEM_INFO_POPUP = "SocketGemInfoPopup";
	public const string SOCKET_GEM_EQUIP_POPUP = "SocketGemEquipPopup";
	public const string SOCKET_GEM_ADDED_INFO_POPUP = "SocketGemAddedInfoPopup";
	public const string SOCKET_GEM_INVENTORY_INFO_POPUP = "SocketGemInventoryInfoPopup";
	public const string SOCKET_GEM_FUSION_POPUP = "SocketGemFusionPopup";
	public const string SOCKET_GEM_FUSION_SUCCESS_POPUP = "SocketGemFusionSuccessPopup";
	/// <summary>
	/// The value is spelled "SocketGemlPlacePopup" with an extra l, which any match must reproduce.
	/// </summary>
	public const string SOCKET_GEM_PLACE_POPUP = "SocketGemlPlacePopup";
#endregion
	/// <summary>
	/// The value puts Resources before Shop, the reverse of the name.
	/// </summary>
	public const string SHOP_RESOURCES_POPUP = "ResourcesShopPopup";
	
#region VIP_GIFT
	/// <summary>
	/// The gift and rule values write VIP in capitals while the promotion value writes Vip; these
	/// differ under case-sensitive comparison.
	/// </summary>
	public const string VIP_GIFT_POPUP = "VIPGiftPopup";
	public const string VIP_PROMOTION_GIFT_POPUP = "VipPromotionGiftPopup";
	public const string VIP_GIFT_RULE_POPUP = "VIPGiftRulePopup";
#endregion
	
#region Two Of A Kind
	/// <summary>
	/// Only this value spells out TwoOfAKind; the two entries after it use the TOAK abbreviation in
	/// their values as well as their names.
	/// </summary>
	public const string TOAK_POPUP = "TwoOfAKindPopup";
	public const string TOAK_RECEIVE_POPUP = "TOAKReceivePopup";
	public const string TOAK_RULE_POPUP = "TOAKRulePopup";
#endregion

}
