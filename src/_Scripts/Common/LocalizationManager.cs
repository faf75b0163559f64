/*
 * Keeps the game's display text as public static string fields of LocalizationText. Each field is
 * set once by its initializer, most through Localization.Get with a key and the rest from a fixed
 * English or key-shaped literal. Init reflects over the type and caches the FieldInfo of every
 * public static field. Update walks that cache and overwrites each field with Localization.Get of
 * the field's own name. Init must therefore run before Update, and after Update every field holds
 * the lookup result for its name, whatever key or literal its initializer used.
 */
using System.Reflection;

/// <summary>
/// All members are static and there is no instance state. Fields are neither const nor readonly, so
/// each read returns the current value. A string copied into another variable before Update keeps
/// the old text, while a fresh read of the field afterwards gets the new one.
/// </summary>
public class LocalizationText
{
    /// <summary>
    /// Static field initializers run once, in the order written, when the type is first
    /// initialised. Each of these calls Localization.Get at that moment and stores the result, and
    /// nothing reads the table again until Update. In this first block every key equals its field
    /// name, so Update refreshes them from the same entries.
    /// </summary>
    public static string OK = Localization.Get("OK");
    public static string CANCEL = Localization.Get("CANCEL");
    public static string EXIT_BATTLE = Localization.Get("EXIT_BATTLE");
    public static string UPGRADE = Localization.Get("UPGRADE");

    /// <summary>
    /// Update builds each key from the field's name. For these upgrade and combine strings, the key
    /// passed here and the key Update uses are the same text. Renaming a field without renaming its
    /// key would make Update fetch a different entry from the one read when the type was first
    /// initialised.
    /// </summary>
    public static string HERO_UPGRADE_COIN_TEXT = Localization.Get("HERO_UPGRADE_COIN_TEXT");
    public static string UPGRADE_CONFIRM_TEXT = Localization.Get("UPGRADE_CONFIRM_TEXT");
    public static string UPGRADE_EXP = Localization.Get("UPGRADE_EXP");
    public static string UPGRADE_LEVEL = Localization.Get("UPGRADE_LEVEL");
    public static string MATERIAL_HIGHER_LV = Localization.Get("MATERIAL_HIGHER_LV");
    public static string ENCHANT_MAX_LV = Localization.Get("ENCHANT_MAX_LV");
    public static string COMBINE = Localization.Get("COMBINE");
    public static string NEED_ENCHANT_AND_LV_MAX = Localization.Get("NEED_ENCHANT_AND_LV_MAX");

    /// <summary>
    /// The two numbered parts are separate fields under separate keys. Nothing in this class joins
    /// them, and Update refreshes each one on its own.
    /// </summary>
    public static string COMBINE_CONFIRM_CONTENT_1 = Localization.Get("COMBINE_CONFIRM_CONTENT_1");
    public static string COMBINE_CONFIRM_CONTENT_2 = Localization.Get("COMBINE_CONFIRM_CONTENT_2");

    /// <summary>
    /// CONGRATULATIONS here and CONGRATULATION further down are two distinct fields with two
    /// distinct keys. Each resolves only through its own key, both at start-up and on Update.
    /// </summary>
    public static string CONGRATULATIONS = Localization.Get("CONGRATULATIONS");
    public static string RANK_UP = Localization.Get("RANK_UP");
    public static string SCROLL_NEED = Localization.Get("SCROLL_NEED");
    public static string WHERE_TO_GET = Localization.Get("WHERE_TO_GET");

    /// <summary>
    /// CAN_BE_RANK_UP, CANT_BE_RANK_UP and HERO_CAN_NOT_BE_RANKUP below are three separate keys
    /// with three spellings of the negative. Each key copies its field name exactly, which is what
    /// keeps Update on the same entry.
    /// </summary>
    public static string CAN_BE_RANK_UP = Localization.Get("CAN_BE_RANK_UP");
    public static string CANT_BE_RANK_UP = Localization.Get("CANT_BE_RANK_UP");

    public static string NOT_ENOUGH_GOLD = Localization.Get("NOT_ENOUGH_GOLD");
    public static string HERO_CAN_NOT_BE_RANKUP = Localization.Get("HERO_CAN_NOT_BE_RANKUP");

    public static string NOT_ENOUGH_GEM = Localization.Get("NOT_ENOUGH_GEM");

    /// <summary>
    /// These short stat labels use keys distinct from the longer P_ATTACK, P_DEFENSE and P_HP
    /// entries further down, so each pair is looked up separately and can hold different text.
    /// </summary>
    public static string ATK = Localization.Get("ATK");
    public static string DEF = Localization.Get("DEF");
    public static string HP = Localization.Get("HP");
    public static string LEVEL = Localization.Get("LEVEL");
    public static string LEVEL_UP = Localization.Get("LEVEL_UP");

    /// <summary>
    /// The notification texts here follow the block's rule: the key string is the field name,
    /// character for character.
    /// </summary>
    public static string NOTI_SECRET_SHOP_OPENED = Localization.Get("NOTI_SECRET_SHOP_OPENED");
    public static string SCENARIO_MYSTIC_CHEST_NOTI = Localization.Get("SCENARIO_MYSTIC_CHEST_NOTI");

    /// <summary>
    /// The crusade texts are independent lookups. CRUSADE_RESULT_WIN and CRUSADE_RESULT_WIN_BINGO
    /// are two keys, not one text with a variant.
    /// </summary>
    public static string CRUSADE_RESULT_NEXT_OPP = Localization.Get("CRUSADE_RESULT_NEXT_OPP");
    public static string CRUSADE_RESET_CONFIRM = Localization.Get("CRUSADE_RESET_CONFIRM");

    public static string CRUSADE_NEXT_ISLAND = Localization.Get("CRUSADE_NEXT_ISLAND");
    public static string CRUSADE_FIGHT_PREVIOUS_BATTLE_FIRST = Localization.Get("CRUSADE_FIGHT_PREVIOUS_BATTLE_FIRST");
    public static string CRUSADE_WAIT_TO_RESET = Localization.Get("CRUSADE_WAIT_TO_RESET");
    public static string CRUSADE_RESULT_WIN = Localization.Get("CRUSADE_RESULT_WIN");
    public static string CRUSADE_RESULT_WIN_BINGO = Localization.Get("CRUSADE_RESULT_WIN_BINGO");

    public static string SHOP_CHEST_HERO_TICKET_DESC = Localization.Get("SHOP_CHEST_HERO_TICKET_DESC");
    public static string SHOP_CHEST_EQUIPMENT_TICKET_DESC = Localization.Get("SHOP_CHEST_EQUIPMENT_TICKET_DESC");

    /// <summary>
    /// The three difficulty labels are three separate keys. No array or map in this class turns a
    /// difficulty value into one of them.
    /// </summary>
    public static string MAP_LEVEL_NORMAL = Localization.Get("MAP_LEVEL_NORMAL");
    public static string MAP_LEVEL_HARD = Localization.Get("MAP_LEVEL_HARD");
    public static string MAP_LEVEL_HELL = Localization.Get("MAP_LEVEL_HELL");

    /// <summary>
    /// The key has exactly the spelling of the field, COFIRM_ included. Update derives its key from
    /// the field name, so the two spellings have to change together, or the refresh reads a
    /// different entry than the initializer did.
    /// </summary>
    public static string COFIRM_QUIT_BATTLE_LOSE = Localization.Get("COFIRM_QUIT_BATTLE_LOSE");
    public static string COFIRM_QUIT_BATTLE_NO_PROGRESS = Localization.Get("COFIRM_QUIT_BATTLE_NO_PROGRESS");

    public static string DESCRIPTION = Localization.Get("DESCRIPTION");

    /// <summary>
    /// ARENA and SECONDARENA are separate keys. The _MODE_DESCRIPTION group after them gives one
    /// description per mode, each under a key identical to its field name.
    /// </summary>
    public static string ARENA = Localization.Get("ARENA");
    public static string SECONDARENA = Localization.Get("SECONDARENA");
    public static string ARENA_MODE_DESCRIPTION = Localization.Get("ARENA_MODE_DESCRIPTION");
    public static string TOWER_MODE_DESCRIPTION = Localization.Get("TOWER_MODE_DESCRIPTION");
    public static string DEFENSE_MODE_DESCRIPTION = Localization.Get("DEFENSE_MODE_DESCRIPTION");
    public static string DEVIL_MODE_DESCRIPTION = Localization.Get("DEVIL_MODE_DESCRIPTION");
    public static string GUILD_MODE_DESCRIPTION = Localization.Get("GUILD_MODE_DESCRIPTION");
    public static string CRUSADE_MODE_DESCRIPTION = Localization.Get("CRUSADE_MODE_DESCRIPTION");
    public static string SCENARIO_MODE_DESCRIPTION = Localization.Get("SCENARIO_MODE_DESCRIPTION");
    public static string DAILYBOSS_MODE_DESCRIPTION = Localization.Get("DAILYBOSS_MODE_DESCRIPTION");

    /// <summary>
    /// These mode titles are separate from the _MODE_DESCRIPTION texts above. The same mode may
    /// appear in both groups under different keys.
    /// </summary>
    public static string TOWER_OF_DEVILS = Localization.Get("TOWER_OF_DEVILS");
    public static string DEFENSE = Localization.Get("DEFENSE");
    public static string DEVIL_SIEGE_BATTLE = Localization.Get("DEVIL_SIEGE_BATTLE");
    public static string GUILD_BATTLE= Localization.Get("GUILD_BATTLE");
    public static string BATTLE_LOWER = Localization.Get("BATTLE_LOWER");
    public static string CAMPAIGN_LOWER = Localization.Get("CAMPAIGN_LOWER");
    public static string IN_DUNGEON = Localization.Get("IN_DUNGEON");
  
        
    /// <summary>
    /// The IN_ fields are status labels. IN_CRUSADE and IN_MINING further down are also lookups,
    /// but IN_DAILY_BOSS and IN_DEFENSEMODE near the end start from literals and are only looked up
    /// once Update runs.
    /// </summary>
    public static string IN_ARENA = Localization.Get("IN_ARENA");
    public static string DISMISS_HERO_ERROR_1 = Localization.Get("DISMISS_HERO_ERROR_1");
    /// <summary>
    /// The two dismiss errors use differently spelled prefixes, DISMISS_ and DISSMISS_. Each key
    /// copies its own field name, and Update relies on that match.
    /// </summary>
    public static string DISSMISS_HERO_ERROR_2 = Localization.Get("DISSMISS_HERO_ERROR_2");

    public static string SELL = Localization.Get("SELL");
    public static string CRAFT = Localization.Get("CRAFT");

    /// <summary>
    /// SELL_MULTI_EQUIPMENT has a counterpart, SELL_MULTI_HERO, far below. They are independent
    /// fields and keys.
    /// </summary>
    public static string SELL_MULTI_EQUIPMENT = Localization.Get("SELL_MULTI_EQUIPMENT");

    public static string EQUIPMENT = Localization.Get("EQUIPMENT");
    public static string EQUIP = Localization.Get("EQUIP");
    public static string UNEQUIP = Localization.Get("UNEQUIP");
    public static string CLOSE = Localization.Get("CLOSE");
    public static string SELECT = Localization.Get("SELECT");
    public static string EQUIPMENT_CRAFT_NOTE = Localization.Get("EQUIPMENT_CRAFT_NOTE");
    public static string RETRY = Localization.Get("RETRY");

    /// <summary>
    /// The trailing number is part of the key. This class has no ADD_HERO_TO_TEAM_ERROR2.
    /// </summary>
    public static string ADD_HERO_TO_TEAM_ERROR1 = Localization.Get("ADD_HERO_TO_TEAM_ERROR1");

    public static string EQUIPMENT_SET_NAME = Localization.Get("EQUIPMENT_SET_NAME");

    public static string MAX = Localization.Get("MAX");

    /// <summary>
    /// The scroll and combine errors are four independent keys. NEED_MORE_SCROLL and
    /// DONT_HAVE_ENOUGH_SCROLL further down are also separate entries.
    /// </summary>
    public static string NEED_TWO_HERO = Localization.Get("NEED_TWO_HERO");
    public static string NEED_COMBINE_SCROLL = Localization.Get("NEED_COMBINE_SCROLL");
    public static string NEED_MORE_SCROLL = Localization.Get("NEED_MORE_SCROLL");
    public static string SCROLL_DATA_ERROR = Localization.Get("SCROLL_DATA_ERROR");

    /// <summary>
    /// IN_POSSESSION, GO_TO and REQUIRED are short labels fetched once at start-up and again by
    /// name on each Update.
    /// </summary>
    public static string IN_POSSESSION = Localization.Get("IN_POSSESSION");
    public static string GO_TO = Localization.Get("GO_TO");
    public static string REQUIRED = Localization.Get("REQUIRED");

    public static string FRIENDS = Localization.Get("FRIENDS");
    public static string BOOK = Localization.Get("BOOK");
    /// <summary>
    /// The number in TEAM_1 to TEAM_3 is part of each key, not an index. There is no array here
    /// that turns a team number into one of these fields.
    /// </summary>
    public static string TEAM_1 = Localization.Get("TEAM_1");
    public static string TEAM_2 = Localization.Get("TEAM_2");
    public static string TEAM_3 = Localization.Get("TEAM_3");

    public static string IN_USE = Localization.Get("IN_USE");
    public static string LEADER = Localization.Get("LEADER");

    public static string START = Localization.Get("START");

    /// <summary>
    /// The _UPCASE fields are keys separate from their plain counterparts, such as LEVEL, SELL,
    /// CRAFT and CANCEL. Upper-case text therefore comes from the table itself; nothing in this
    /// class derives it from the plain value.
    /// </summary>
    public static string LEVEL_UPCASE = Localization.Get("LEVEL_UPCASE");
    public static string GRADE_UPCASE = Localization.Get("GRADE_UPCASE");
    public static string SELL_UPCASE = Localization.Get("SELL_UPCASE");
    public static string CRAFT_UPCASE = Localization.Get("CRAFT_UPCASE");

    /// <summary>
    /// These stat names differ from the P_ prefixed ones below. ATK_SPEED and P_ATTACKSPEED, for
    /// example, are two keys.
    /// </summary>
    public static string ATK_SPEED = Localization.Get("ATK_SPEED");
    public static string MOBILITY = Localization.Get("MOBILITY");
    public static string CRIT_RATE = Localization.Get("CRIT_RATE");
    public static string ITEM = Localization.Get("ITEM");

    /// <summary>
    /// The equipment category labels come in upper-case and plain forms. ACCESSORIES, ARMOR and
    /// WEAPONS below are separate keys from the _UPCASE versions here.
    /// </summary>
    public static string ACCESSORIES_UPCASE = Localization.Get("ACCESSORIES_UPCASE");
    public static string WEAPONS_UPCASE = Localization.Get("WEAPONS_UPCASE");
    public static string ARMOR_UPCASE = Localization.Get("ARMOR_UPCASE");
    public static string SOCKET_GEM_UPCASE = Localization.Get("SOCKET_GEM_UPCASE");

    public static string ACCESSORIES= Localization.Get("ACCESSORIES");
    public static string ARMOR = Localization.Get("ARMOR");
    public static string WEAPONS = Localization.Get("WEAPONS");
    
    public static string CANCEL_UPCASE = Localization.Get("CANCEL_UPCASE");

    /// <summary>
    /// For the P_ stat labels, each key keeps the exact field spelling, including the RESIT ending
    /// on the resistance entries, so Update finds the same entry the initializer used.
    /// </summary>
    public static string P_ATTACK = Localization.Get("P_ATTACK");
    public static string P_DEFENSE = Localization.Get("P_DEFENSE");
    public static string P_HP = Localization.Get("P_HP");
    public static string P_ATTACKSPEED = Localization.Get("P_ATTACKSPEED");

    public static string P_CRITCHANCE = Localization.Get("P_CRITCHANCE");
    public static string P_DODGE = Localization.Get("P_DODGE");
    public static string P_SKILLPOWER = Localization.Get("P_SKILLPOWER");
    public static string P_CCRESIT = Localization.Get("P_CCRESIT");
    public static string P_FIRERESIT = Localization.Get("P_FIRERESIT");
    public static string P_ICERESIT = Localization.Get("P_ICERESIT");
    public static string P_POISONRESIT = Localization.Get("P_POISONRESIT");

    public static string P_WATERRESIT = Localization.Get("P_WATERRESIT");
    public static string P_ALLRESIT = Localization.Get("P_ALLRESIT");

    /// <summary>
    /// P_DECREASEMELEE and P_DECREASERANGE are separate from BLOCK_MELEE and BLOCK_RANGE further
    /// down. Each is looked up independently.
    /// </summary>
    public static string P_DECREASEMELEE = Localization.Get("P_DECREASEMELEE");
    public static string P_DECREASERANGE = Localization.Get("P_DECREASERANGE");

    public static string P_BUFFTIME = Localization.Get("P_BUFFTIME");
    public static string P_SUMMONTIME = Localization.Get("P_SUMMONTIME");
    public static string P_IGNOREDEFENSE = Localization.Get("P_IGNOREDEFENSE");
    public static string P_SKILLCOOLDOWN = Localization.Get("P_SKILLCOOLDOWN");
    public static string P_SPEED = Localization.Get("P_SPEED");
    /// <summary>
    /// P_MINCRITDAMAGE and P_MAXCRITDAMAGE are two keys. No value in this class relates them.
    /// </summary>
    public static string P_MINCRITDAMAGE= Localization.Get("P_MINCRITDAMAGE");
    public static string P_MAXCRITDAMAGE = Localization.Get("P_MAXCRITDAMAGE");

    public static string UPGRADE_LEVEL_INCREASED = Localization.Get("UPGRADE_LEVEL_INCREASED");

    /// <summary>
    /// The initializer reads the key HERO/ITEM, but a field name cannot contain a slash, so Update
    /// reads the key HERO_AND_ITEM instead. After the first Update, this value comes from that
    /// second key.
    /// </summary>
    public static string HERO_AND_ITEM = Localization.Get("HERO/ITEM");
    public static string SLOT_MACHINE = Localization.Get("SLOT_MACHINE");
    public static string TOWER_UPCASE = Localization.Get("TOWER_UPCASE");
    /// <summary>
    /// The arena labels from here to FIGHT are plain lookups whose keys equal their field names.
    /// </summary>
    public static string ARENA_MY_POWER = Localization.Get("ARENA_MY_POWER");
    public static string ARENA_MY_RANK = Localization.Get("ARENA_MY_RANK");
    public static string OPPONENT_RANK = Localization.Get("OPPONENT_RANK");
    public static string OPPONENT_POWER = Localization.Get("OPPONENT_POWER");
    public static string FORMATION = Localization.Get("FORMATION");
    public static string REFRESH_UPCASE = Localization.Get("REFRESH_UPCASE");
    public static string RULES = Localization.Get("RULES");
    public static string LADDER = Localization.Get("LADDER");
    public static string LOGS = Localization.Get("LOGS");
    public static string SHOP = Localization.Get("SHOP");
    public static string FIGHT = Localization.Get("FIGHT");

    /// <summary>
    /// ARENA_WIN_COUNT and ARENA_LOSE_COUNT are fetched as whole texts. Any number shown with them
    /// is not part of these fields.
    /// </summary>
    public static string HERO_TEAM = Localization.Get("HERO_TEAM");
    public static string ARENA_WIN_COUNT = Localization.Get("ARENA_WIN_COUNT");
    public static string ARENA_LOSE_COUNT = Localization.Get("ARENA_LOSE_COUNT");

    /// <summary>
    /// WIN_UPCASE and LOSE_UPCASE, together with WIN and LOSE below, are four keys. The upper-case
    /// and plain forms do not share an entry.
    /// </summary>
    public static string WIN_UPCASE = Localization.Get("WIN_UPCASE");
    public static string LOSE_UPCASE = Localization.Get("LOSE_UPCASE");

    public static string WIN = Localization.Get("WIN");
    public static string LOSE = Localization.Get("LOSE");

    /// <summary>
    /// HOURS, MINUTES and SECONDS are the long unit labels. The _SHORT variants and the literal
    /// WEEKS, MONTHS and YEARS further down are separate fields.
    /// </summary>
    public static string HOURS = Localization.Get("HOURS");
    public static string MINUTES = Localization.Get("MINUTES");
    public static string SECONDS = Localization.Get("SECONDS");

    public static string POWER = Localization.Get("POWER");

    public static string DUNGEON_NOT_ENOUGH_KEY = Localization.Get("DUNGEON_NOT_ENOUGH_KEY");

    /// <summary>
    /// Each elite-quest rule has two texts, a _DESC entry here and an _INGAME entry just below,
    /// under separate keys. The seven rule names appear in the same order in both groups.
    /// </summary>
    public static string ELITE_QUEST_TEAMSIZE_DESC = Localization.Get("ELITE_QUEST_TEAMSIZE_DESC");
    public static string ELITE_QUEST_ENEMIESSTATS_DESC = Localization.Get("ELITE_QUEST_ENEMIESSTATS_DESC");
    public static string ELITE_QUEST_LOSTHP_DESC = Localization.Get("ELITE_QUEST_LOSTHP_DESC");
    public static string ELITE_QUEST_NOUSESKILL_DESC = Localization.Get("ELITE_QUEST_NOUSESKILL_DESC");
    public static string ELITE_QUEST_ENEMIESSPEED_DESC = Localization.Get("ELITE_QUEST_ENEMIESSPEED_DESC");
    public static string ELITE_QUEST_ATKDELAY_DESC = Localization.Get("ELITE_QUEST_ATKDELAY_DESC");
    public static string ELITE_QUEST_MOVSPEED_DESC = Localization.Get("ELITE_QUEST_MOVSPEED_DESC");

    public static string ELITE_QUEST_TEAMSIZE_DESC_INGAME = Localization.Get("ELITE_QUEST_TEAMSIZE_DESC_INGAME");
    public static string ELITE_QUEST_ENEMIESSTATS_DESC_INGAME = Localization.Get("ELITE_QUEST_ENEMIESSTATS_DESC_INGAME");
    public static string ELITE_QUEST_LOSTHP_DESC_INGAME = Localization.Get("ELITE_QUEST_LOSTHP_DESC_INGAME");
    public static string ELITE_QUEST_NOUSESKILL_DESC_INGAME = Localization.Get("ELITE_QUEST_NOUSESKILL_DESC_INGAME");
    public static string ELITE_QUEST_ENEMIESSPEED_DESC_INGAME = Localization.Get("ELITE_QUEST_ENEMIESSPEED_DESC_INGAME");
    public static string ELITE_QUEST_ATKDELAY_DESC_INGAME = Localization.Get("ELITE_QUEST_ATKDELAY_DESC_INGAME");
    public static string ELITE_QUEST_MOVSPEED_DESC_INGAME = Localization.Get("ELITE_QUEST_MOVSPEED_DESC_INGAME");
    
    /// <summary>
    /// Like every lookup here, this reads the entry once at start-up and again on each Update,
    /// keyed by the field name.
    /// </summary>
    public static string DO_YOU_WANT_SELL_HERO = Localization.Get("DO_YOU_WANT_SELL_HERO");

    public static string SUPPORT_EFFECT = Localization.Get("SUPPORT_EFFECT");
    public static string BONUS_EFFECT = Localization.Get("BONUS_EFFECT");

    public static string ADD = Localization.Get("ADD");
    public static string SWITCH = Localization.Get("SWITCH");
    public static string DISMISS = Localization.Get("DISMISS");

    public static string COOL_DOWN = Localization.Get("COOL_DOWN");
    public static string SELECTED = Localization.Get("SELECTED");

    /// <summary>
    /// The daily and raid labels here are independent lookups. RETRY_UPCASE and OK_UPCASE are
    /// separate from RETRY and OK above.
    /// </summary>
    public static string DAILY_CHALLENGE = Localization.Get("DAILY_CHALLENGE");
    public static string KEY_COST = Localization.Get("KEY_COST");
    public static string RAID_PREPARATION = Localization.Get("RAID_PREPARATION");
    public static string RAID_UPCASE = Localization.Get("RAID_UPCASE");
    public static string RETRY_UPCASE = Localization.Get("RETRY_UPCASE");
    public static string OK_UPCASE = Localization.Get("OK_UPCASE");

    public static string RAID_MODE = Localization.Get("RAID_MODE");
    public static string VICTORY_REWARD = Localization.Get("VICTORY_REWARD");
    public static string REACH_LEVEL30_REWARD = Localization.Get("REACH_LEVEL30_REWARD");

    /// <summary>
    /// These initializers use lower-case keys (hero, devil, human, furry, spirit, boss), while the
    /// fields end in _UPCASE. Update reads HERO_UPCASE, DEVIL_UPCASE and so on. After a refresh,
    /// the values come from those keys rather than the lower-case ones.
    /// </summary>
    public static string HERO_UPCASE = Localization.Get("hero");
    public static string DEVIL_UPCASE = Localization.Get("devil");
    public static string HUMAN_UPCASE = Localization.Get("human");
    public static string FURRY_UPCASE = Localization.Get("furry");
    public static string SPIRIT_UPCASE = Localization.Get("spirit");

    public static string BOSS_UPCASE = Localization.Get("boss");


    /// <summary>
    /// There are shop tab labels here and more later, such as SHOP_GEM, SHOP_ARENA, SHOP_CRUSADE
    /// and SHOP_GUILD. Each has its own key.
    /// </summary>
    public static string SHOP_SECRET = Localization.Get("SHOP_SECRET");
    public static string SHOP_HEROES = Localization.Get("SHOP_HEROES");
    public static string SHOP_RESOURCES = Localization.Get("SHOP_RESOURCES");

    public static string EVENT = Localization.Get("EVENT");
    public static string CHECKLIST = Localization.Get("CHECKLIST");

    public static string SELECT_DIG_MODE = Localization.Get("SELECT_DIG_MODE");

    /// <summary>
    /// SMALL, MEDIUM and LARGE come from the table. MINING_DURATION_1 to _3 below start as fixed
    /// English words. Update refreshes both sets by field name.
    /// </summary>
    public static string SMALL = Localization.Get("SMALL");
    public static string MEDIUM = Localization.Get("MEDIUM");
    public static string LARGE = Localization.Get("LARGE");
    public static string DIG_TIME = Localization.Get("DIG_TIME");
    public static string YOU_CAN_NOT_DIG_MORE_CAVES = Localization.Get("YOU_CAN_NOT_DIG_MORE_CAVES");

    public static string RANK_NO = Localization.Get("RANK_NO");
    /// <summary>
    /// The initializer key contains a space, POINT ADJUSTMENT, whereas Update reads
    /// POINTADJUSTMENT, the field's name.
    /// </summary>
    public static string POINTADJUSTMENT = Localization.Get("POINT ADJUSTMENT");

    public static string NEW_RECORD_REWARD = Localization.Get("NEW_RECORD_REWARD");
    public static string BEST_RECORD = Localization.Get("BEST_RECORD");
    public static string CURRENT_RANKING = Localization.Get("CURRENT_RANKING");

    public static string TIME_REMAINING = Localization.Get("TIME_REMAINING");
    public static string EARNED_GOLD = Localization.Get("EARNED_GOLD");

    public static string TOWER_VICTORY_NOTE = Localization.Get("TOWER_VICTORY_NOTE");
    public static string MAIN_MENU_UPCASE = Localization.Get("MAIN_MENU_UPCASE");

    /// <summary>
    /// The menu labels from CONTINUE to QUIT_DUNGEON_NODE are plain lookups keyed by their field
    /// names.
    /// </summary>
    public static string CONTINUE = Localization.Get("CONTINUE");
    public static string SETTING = Localization.Get("SETTING");

    public static string WORLD_MAP = Localization.Get("WORLD_MAP");
    public static string MAIN_MENU = Localization.Get("MAIN_MENU");
    public static string CRUSADE = Localization.Get("CRUSADE");
    public static string PAUSE = Localization.Get("PAUSE");
    public static string PREVIOUS = Localization.Get("PREVIOUS");
    public static string NEXT = Localization.Get("NEXT");
    public static string PLAY_AGAIN = Localization.Get("PLAY_AGAIN");
    public static string AUTO_SKILL_UPCASE = Localization.Get("AUTO_SKILL_UPCASE");
    public static string AUTO_UPCASE = Localization.Get("AUTO_UPCASE");
    public static string QUIT_DUNGEON_NODE = Localization.Get("QUIT_DUNGEON_NODE");

    /// <summary>
    /// DAILY_UPCASE, WEEKLY_UPCASE and ACHIEVEMENT_UPCASE are three keys. The tab labels are not
    /// built from a shared word.
    /// </summary>
    public static string DAILY_UPCASE = Localization.Get("DAILY_UPCASE");
    public static string WEEKLY_UPCASE = Localization.Get("WEEKLY_UPCASE");
    public static string ACHIEVEMENT_UPCASE = Localization.Get("ACHIEVEMENT_UPCASE");
    public static string GO = Localization.Get("GO");
    public static string COLLECT = Localization.Get("COLLECT");
    public static string COLLECT_ALL_UPCASE = Localization.Get("COLLECT_ALL_UPCASE");
    /// <summary>
    /// CONGRATULATION is separate from CONGRATULATIONS near the top, and the two are refreshed
    /// independently.
    /// </summary>
    public static string CONGRATULATION = Localization.Get("CONGRATULATION");
    public static string DEVIL_ACQUIRED = Localization.Get("DEVIL_ACQUIRED");
    public static string COMBINE_UPCASE = Localization.Get("COMBINE_UPCASE");
    public static string RESOURCES_UPCASE = Localization.Get("RESOURCES_UPCASE");
    public static string DRAW_UPCASE = Localization.Get("DRAW_UPCASE");

    public static string BATTLE_STATISTICS = Localization.Get("BATTLE_STATISTICS");
    public static string BOSS_HP_RECOVERY_TIME = Localization.Get("BOSS_HP_RECOVERY_TIME");
    public static string CHALLENGER_LIST = Localization.Get("CHALLENGER_LIST");


    public static string FIRST_CONQUEST_REWARD = Localization.Get("FIRST_CONQUEST_REWARD");
    public static string DEVIL_PIECE = Localization.Get("DEVIL_PIECE");

    public static string ENTER_TOWER = Localization.Get("ENTER_TOWER");
    public static string MINING_ERROR_1 = Localization.Get("MINING_ERROR_1");

    /// <summary>
    /// BREAD_REQUIRED and NOT_ENOUGH_BREAD come from the table, while BREAD further down starts as
    /// a literal.
    /// </summary>
    public static string BREAD_REQUIRED = Localization.Get("BREAD_REQUIRED");
    public static string PLUNDER_REWARD = Localization.Get("PLUNDER_REWARD");

    public static string DEFEAT = Localization.Get("DEFEAT");

    public static string BACK_UPCASE = Localization.Get("BACK_UPCASE");
    public static string SEARCH_AGAIN = Localization.Get("SEARCH_AGAIN");
    public static string YOU_CAN_PLUNDER = Localization.Get("YOU_CAN_PLUNDER");

    public static string DIG = Localization.Get("DIG");
    public static string PLUNDER = Localization.Get("PLUNDER");
    public static string FREE = Localization.Get("FREE");
    public static string OFFLINEMODE_TITLE = Localization.Get("OFFLINEMODE_TITLE");
    /// <summary>
    /// The key keeps the TITTLE spelling of the field. As with every field, key and name being
    /// identical is what keeps Update pointing at the same entry.
    /// </summary>
    public static string GOLD_CAVE_TITTLE = Localization.Get("GOLD_CAVE_TITTLE");
    public static string GOLD_CAVE_PLUNDER_TITTLE = Localization.Get("GOLD_CAVE_PLUNDER_TITTLE");

    public static string PRODUCED = Localization.Get("PRODUCED");
    public static string SPEED = Localization.Get("SPEED");
    public static string END_IN = Localization.Get("END_IN");
    
    public static string NO_AVAILABLE_TARGET_MINE = Localization.Get("NO_AVAILABLE_TARGET_MINE");
    public static string NOT_ENOUGH_BREAD = Localization.Get("NOT_ENOUGH_BREAD");
    public static string STATISTICS = Localization.Get("STATISTICS");
    public static string LEAVE = Localization.Get("LEAVE");

    /// <summary>
    /// These mining, mission and connection texts are plain lookups. CONNECTION_LOST here is a
    /// separate key from the CONNECTION_LOST_ literals further down.
    /// </summary>
    public static string MINE_RECORD_LOG = Localization.Get("MINE_RECORD_LOG");
    public static string READ_RECORD_DESC = Localization.Get("READ_RECORD_DESC");
    public static string UPGRADE_LEVEL_1 = Localization.Get("UPGRADE_LEVEL_1");
    public static string MISSION = Localization.Get("MISSION");
    public static string MESSAGE = Localization.Get("MESSAGE");
    public static string CANT_CONNECT_SERVER = Localization.Get("CANT_CONNECT_SERVER");
    public static string RE_CONNECT = Localization.Get("RE_CONNECT");
    public static string CONNECTION_LOST = Localization.Get("CONNECTION_LOST");

    public static string CRAFT_NOT_ENOUGH_MATERIAL = Localization.Get("CRAFT_NOT_ENOUGH_MATERIAL");
    public static string CRAFT_COST_CONFIRM = Localization.Get("CRAFT_COST_CONFIRM");
    public static string NAME = Localization.Get("NAME");
    public static string COMBINE_NOTE = Localization.Get("COMBINE_NOTE");

    /// <summary>
    /// The login screen labels are fetched here. CREATE_A_NEW_ACCOUNT just below is the one entry
    /// in this group whose key differs from its name.
    /// </summary>
    public static string ID = Localization.Get("ID");
    public static string PASSWORD = Localization.Get("PASSWORD");
    /// <summary>
    /// The field is CREATE_A_NEW_ACCOUNT, but the initializer key is CREATE_NEW_ACOUNT. Update
    /// fetches by field name, so after a refresh the value comes from CREATE_A_NEW_ACCOUNT.
    /// </summary>
    public static string CREATE_A_NEW_ACCOUNT = Localization.Get("CREATE_NEW_ACOUNT");
    public static string FORGOT_PASSWORD = Localization.Get("FORGOT_PASSWORD");
    public static string LOGIN_UPCASE = Localization.Get("LOGIN_UPCASE");
    public static string SERVER = Localization.Get("SERVER");
    public static string START_UPCASE = Localization.Get("START_UPCASE");
    public static string SWITCH_ACCOUNT = Localization.Get("SWITCH_ACCOUNT");

    /// <summary>
    /// The rule texts and their titles are separate keys. ARENA_RULES_TITTLE and
    /// OFFLINEMODE_RULE_TITTLE keep the TITTLE spelling in both name and key.
    /// </summary>
    public static string OFFLINEMODE_RULE = Localization.Get("OFFLINEMODE_RULE");
    public static string PVP_RULE = Localization.Get("PVP_RULE");
    public static string ARENA_RULES_TITTLE = Localization.Get("ARENA_RULES_TITTLE");
    public static string OFFLINEMODE_RULE_TITTLE = Localization.Get("OFFLINEMODE_RULE_TITTLE");

    public static string NEED_LEVEL = Localization.Get("NEED_LEVEL");
    public static string LAST_PLAYED = Localization.Get("LAST_PLAYED");

    public static string ADD_FRIEND_CONFIRM_CONTENT = Localization.Get("ADD_FRIEND_CONFIRM_CONTENT");

    public static string GAME = Localization.Get("GAME");
    public static string NEW_FRIEND = Localization.Get("NEW_FRIEND");
    public static string INVITE = Localization.Get("INVITE");
    public static string SEND_ALL = Localization.Get("SEND_ALL");

    public static string REMOVE_FRIEND_CONFIRM= Localization.Get("REMOVE_FRIEND_CONFIRM");
    public static string FIND_FRIEND = Localization.Get("FIND_FRIEND");
    public static string CONFIRM_UPCASE = Localization.Get("CONFIRM_UPCASE");
    public static string NOT_ENOUGH_SHARD = Localization.Get("NOT_ENOUGH_SHARD");
    /// <summary>
    /// NEED_POINT_VIP_LEVELUP is a different key from VIP_NEEDED_POINT_LEVELUP further down. Each
    /// is looked up independently.
    /// </summary>
    public static string NEED_POINT_VIP_LEVELUP = Localization.Get("NEED_POINT_VIP_LEVELUP");
    public static string SECRET_SHOP_RESET_CONFIRM = Localization.Get("SECRET_SHOP_RESET_CONFIRM");
    public static string SECRET_SHOP_TIMER_CONTENT = Localization.Get("SECRET_SHOP_TIMER_CONTENT");
    public static string SECRET_SHOP_OUT_OF_RESET = Localization.Get("SECRET_SHOP_OUT_OF_RESET");
    /// <summary>
    /// SHOP_GEM and GEM_SHOP below are two fields with two keys.
    /// </summary>
    public static string SHOP_GEM = Localization.Get("SHOP_GEM");

    public static string DUNGEON_REVIVE_MAX = Localization.Get("DUNGEON_REVIVE_MAX");
    public static string DUNGEON_REACHED_MAX = Localization.Get("DUNGEON_REACHED_MAX");

    public static string RAID_SUCCESSFUL = Localization.Get("RAID_SUCCESSFUL");
    public static string GOLD = Localization.Get("GOLD");
    public static string NOT_ENOUGH_RAID = Localization.Get("NOT_ENOUGH_RAID");

    public static string VIP_PRIVILEGES = Localization.Get("VIP_PRIVILEGES");
    public static string GEM_SHOP = Localization.Get("GEM_SHOP");
    public static string SHOP_GEM_NOT_AVAIABLE = Localization.Get("SHOP_GEM_NOT_AVAIABLE");

    public static string DO_YOU_WANT_VISIT = Localization.Get("DO_YOU_WANT_VISIT");
    public static string SELECT_HERO_TITTLE = Localization.Get("SELECT_HERO_TITTLE");
    public static string DO_YOU_WANT_SELECT_HERO = Localization.Get("DO_YOU_WANT_SELECT_HERO");
    public static string CANT_FIND_SERVER = Localization.Get("CANT_FIND_SERVER");
    public static string CODE_TEST = Localization.Get("CODE_TEST");
    public static string CODE_TEST_INVALID = Localization.Get("CODE_TEST_INVALID");
    public static string USER_INFO_EXP_MAX = Localization.Get("USER_INFO_EXP_MAX");
    public static string NAME_CANT_EMPTY = Localization.Get("NAME_CANT_EMPTY");
    /// <summary>
    /// The key keeps the spelling of the field name, NAME_LENGHT_ERROR, so Update reads the same
    /// entry.
    /// </summary>
    public static string NAME_LENGHT_ERROR = Localization.Get("NAME_LENGHT_ERROR");

    public static string SLOT_MACHINE_RESET_CONFIRM = Localization.Get("SLOT_MACHINE_RESET_CONFIRM");
    public static string SLOT_MACHINE_EXIT_CONFIRM = Localization.Get("SLOT_MACHINE_EXIT_CONFIRM");
    public static string SLOT_MACHINE_OUT_OF_RESET = Localization.Get("SLOT_MACHINE_OUT_OF_RESET");
    /// <summary>
    /// EXP is a literal, so no lookup happens at start-up. Update then replaces it with
    /// Localization.Get("EXP").
    /// </summary>
    public static string EXP = "EXP";

    /// <summary>
    /// The check-in reward names are four lookups. Two of them are written with a double space
    /// before the call, which does not change the value.
    /// </summary>
    public static string CHECK_IN_REWARD_DUNGEONKEY_NAME = Localization.Get("CHECK_IN_REWARD_DUNGEONKEY_NAME");
    public static string CHECK_IN_REWARD_GOLD_NAME =  Localization.Get("CHECK_IN_REWARD_GOLD_NAME");
    public static string CHECK_IN_REWARD_GEM_NAME =  Localization.Get("CHECK_IN_REWARD_GEM_NAME");
    public static string CHECK_IN_REWARD_RAIDTICKET_NAME = Localization.Get("CHECK_IN_REWARD_RAIDTICKET_NAME");

    public static string DOUBLE = Localization.Get("DOUBLE");
    public static string CLAIM_PRE_CHECKIN_REWARD = Localization.Get("CLAIM_PRE_CHECKIN_REWARD");
    public static string CANT_CLAIM_CHECKIN_REWARD = Localization.Get("CANT_CLAIM_CHECKIN_REWARD");
    public static string REWARD = Localization.Get("REWARD");

    /// <summary>
    /// GEM, RAID_TICKET and SCENARIO_KEY are item names separate from the MESSAGE_ variants used in
    /// the message group below.
    /// </summary>
    public static string GEM = Localization.Get("GEM");
    public static string RAID_TICKET = Localization.Get("RAID_TICKET");
    public static string SCENARIO_KEY = Localization.Get("SCENARIO_KEY");

    public static string CONGRATS_YOU_GOT = Localization.Get("CONGRATS_YOU_GOT");
    public static string EVENTS = Localization.Get("EVENTS");
    public static string CLAIM_UPCASE = Localization.Get("CLAIM_UPCASE");

    /// <summary>
    /// The gift titles and their error texts are paired by name only. LEVEL_UP_GIFT and NEWBIE_GIFT
    /// below are further separate keys.
    /// </summary>
    public static string LEVEL_UP_GIFT_TITTLE = Localization.Get("LEVEL_UP_GIFT_TITTLE");
    public static string NEWBIE_GIFT_TITTLE = Localization.Get("NEWBIE_GIFT_TITTLE");
    public static string CLAIM_LEVELUP_GIFT_ERROR_1 = Localization.Get("CLAIM_LEVELUP_GIFT_ERROR_1");
    public static string CLAIM_NEWBIE_GIFT_ERROR_1 = Localization.Get("CLAIM_NEWBIE_GIFT_ERROR_1");

    public static string LEVEL_UP_GIFT = Localization.Get("LEVEL_UP_GIFT");
    public static string NEWBIE_GIFT = Localization.Get("NEWBIE_GIFT");

    public static string FREE_KEY = Localization.Get("FREE_KEY");

    public static string FIRST_TOP_UP = Localization.Get("FIRST_TOP_UP");
    public static string INVESTMENT = Localization.Get("INVESTMENT");
    public static string SIGN_IN_REWARDS = Localization.Get("SIGN_IN_REWARDS");
    public static string TOTAL_SIGNINS_THIS_MONTH = Localization.Get("TOTAL_SIGNINS_THIS_MONTH");

    public static string CHANGE_NAME_NOTE = Localization.Get("CHANGE_NAME_NOTE");

    public static string LEGION_SUPPLIES = Localization.Get("LEGION_SUPPLIES");
    public static string FREE_KEY_NOTE = Localization.Get("FREE_KEY_NOTE");

    /// <summary>
    /// The battle-menu texts keep the TITTLE and COMMING spellings in both field and key.
    /// </summary>
    public static string BATTLE_MENU_ARENA_TITTLE = Localization.Get("BATTLE_MENU_ARENA_TITTLE");
    public static string BATTLE_MENU_TOWER_TITTLE = Localization.Get("BATTLE_MENU_TOWER_TITTLE");
    public static string BATTLE_MENU_MINING_TITTLE = Localization.Get("BATTLE_MENU_MINING_TITTLE");
    public static string BATTLE_MENU_COMMING_SOON = Localization.Get("BATTLE_MENU_COMMING_SOON");
    public static string BATTLE_MENU_LOCK = Localization.Get("BATTLE_MENU_LOCK");

    /// <summary>
    /// The three HOLD_ texts are distinct keys for the current, exact and over-rank cases. No value
    /// here chooses among them.
    /// </summary>
    public static string HOLD_CURRENT_RANK_TO_CLAIM = Localization.Get("HOLD_CURRENT_RANK_TO_CLAIM");
    public static string HOLD_RANK_TO_CLAIM = Localization.Get("HOLD_RANK_TO_CLAIM");
    public static string HOLD_OVER_RANK_TO_CLAIM = Localization.Get("HOLD_OVER_RANK_TO_CLAIM");

    public static string SHOP_ARENA = Localization.Get("SHOP_ARENA");
    public static string SHOP_CRUSADE = Localization.Get("SHOP_CRUSADE");

    public static string USER_INFO = Localization.Get("USER_INFO");
    public static string LOGOUT = Localization.Get("LOGOUT");

    /// <summary>
    /// The slot, status and user-info labels here are plain lookups keyed by field name.
    /// </summary>
    public static string SLOT_LOCK_BY_ELITEMODE = Localization.Get("SLOT_LOCK_BY_ELITEMODE");
    public static string LEVEL_UNLOCK_SLOT = Localization.Get("LEVEL_UNLOCK_SLOT");
    public static string NEW = Localization.Get("NEW");
    public static string STATUS_HOT = Localization.Get("STATUS_HOT");
    public static string STATUS_GOOD = Localization.Get("STATUS_GOOD");
    public static string USER_INFO_ID = Localization.Get("USER_INFO_ID");
    public static string USER_INFO_LEVEL = Localization.Get("USER_INFO_LEVEL");
    public static string USER_INFO_EXP = Localization.Get("USER_INFO_EXP");
    public static string USER_INFO_SERVER = Localization.Get("USER_INFO_SERVER");

    /// <summary>
    /// TOWER_KEY, PVP_KEY and MINING_KEY are resource names. MESSAGE_TOWERKEY and MESSAGE_ARENAKEY
    /// below are separate keys.
    /// </summary>
    public static string TOWER_KEY = Localization.Get("TOWER_KEY");
    public static string PVP_KEY = Localization.Get("PVP_KEY");
    public static string MINING_KEY = Localization.Get("MINING_KEY");
    public static string VIP_POINT = Localization.Get("VIP_POINT");
    public static string LUCKY_COIN = Localization.Get("LUCKY_COIN");

    public static string RECOVERY_FULL = Localization.Get("RECOVERY_FULL");

    //Message
    public static string REDEEM_REWARD_TITLE = Localization.Get("REDEEM_REWARD_TITLE");
    /// <summary>
    /// The purchase and reward titles from here to CHEST_SHOP_BOUGHT_TITLE are plain lookups under
    /// their field names.
    /// </summary>
    public static string PREMIUM_MONTHLY_PACK_TITLE = Localization.Get("PREMIUM_MONTHLY_PACK_TITLE");
    public static string ITEM_SENT_TO_MAIL = Localization.Get("ITEM_SENT_TO_MAIL");
    public static string UPGRADE_VIP_LEVEL_TITLE = Localization.Get("UPGRADE_VIP_LEVEL_TITLE");
    public static string PURCHASE_GEM_PACK_TITLE = Localization.Get("PURCHASE_GEM_PACK_TITLE");
    public static string PURCHASE_GEM_PACK_BONUS_TITLE = Localization.Get("PURCHASE_GEM_PACK_BONUS_TITLE");
    public static string FIRST_PURCHASE_GEM_PACK_BONUS_TITLE = Localization.Get("FIRST_PURCHASE_GEM_PACK_BONUS_TITLE");
    /// <summary>
    /// The whole day-left text is fetched as one entry. No number is inserted here.
    /// </summary>
    public static string PREMIUM_MONTHLY_DAY_LEFT = Localization.Get("PREMIUM_MONTHLY_DAY_LEFT");
    public static string FIRST_TIME_BONUS_TITLE = Localization.Get("FIRST_TIME_BONUS_TITLE");
    public static string BONUS_TITLE = Localization.Get("BONUS_TITLE");
    public static string PURCHASE_GEM_PACK_RECHARGE_EVENT = Localization.Get("PURCHASE_GEM_PACK_RECHARGE_EVENT");
    public static string PURCHASE_GOLD_PACK_TITLE = Localization.Get("PURCHASE_GOLD_PACK_TITLE");
    public static string PURCHASE_GOLD_PACK_BONUS_TITLE = Localization.Get("PURCHASE_GOLD_PACK_BONUS_TITLE");
    public static string CHEST_SHOP_BOUGHT_TITLE = Localization.Get("CHEST_SHOP_BOUGHT_TITLE");


    /// <summary>
    /// OPEN_ALL and DAY are short lookups. DAY is separate from DAY_SHORT below.
    /// </summary>
    public static string OPEN_ALL = Localization.Get("OPEN_ALL");
    public static string DAY = Localization.Get("DAY");

    /// <summary>
    /// SELL_EQUIPMENT and SELL_MULTI_EQUIPMENT above are separate keys. HERO here is also separate
    /// from HERO_UPCASE, which starts from the lower-case key hero.
    /// </summary>
    public static string SELL_EQUIPMENT = Localization.Get("SELL_EQUIPMENT");
    public static string HERO = Localization.Get("HERO");
    public static string HERO_INVENTORY_FULL = Localization.Get("HERO_INVENTORY_FULL");
    public static string EQUIPMENT_INVENTORY_FULL = Localization.Get("EQUIPMENT_INVENTORY_FULL");
    public static string DIFFICULT_LOCKED = Localization.Get("DIFFICULT_LOCKED");

    public static string PURCHASE_LIMIT_REACHED = Localization.Get("PURCHASE_LIMIT_REACHED");

    public static string SETTING_APPLY_AFTER_RESET = Localization.Get("SETTING_APPLY_AFTER_RESET");

    /// <summary>
    /// The MESSAGE_ titles keep the TITTLE spelling in both field and key, so each Update reads the
    /// entry used at start-up.
    /// </summary>
    public static string MESSAGE_TOWER_OF_DEVIL_TITTLE = Localization.Get("MESSAGE_TOWER_OF_DEVIL_TITTLE");
    public static string MESSAGE_PVP_DAILY_AWARD_TITTLE = Localization.Get("MESSAGE_PVP_DAILY_AWARD_TITTLE");
    public static string MESSAGE_PVP_ONE_TIME_REWARD_TITTLE = Localization.Get("MESSAGE_PVP_ONE_TIME_REWARD_TITTLE");
    public static string MESSAGE_NONE_TITTLE = Localization.Get("MESSAGE_NONE_TITTLE");
    public static string MESSAGE_DAILY_TITTLE = Localization.Get("MESSAGE_DAILY_TITTLE");
    public static string MESSAGE_SEND_CLOVER_TO_FRIEND_TITTLE = Localization.Get("MESSAGE_SEND_CLOVER_TO_FRIEND_TITTLE");
    public static string MESSAGE_HERO_MASTERY_TITTLE = Localization.Get("MESSAGE_HERO_MASTERY_TITTLE");
    public static string MESSAGE_INVESTMENT_PAYOUT_TITTLE = Localization.Get("MESSAGE_INVESTMENT_PAYOUT_TITTLE");
    public static string MESSAGE_FIRST_TOP_UP_TITTLE = Localization.Get("MESSAGE_FIRST_TOP_UP_TITTLE");
    public static string MESSAGE_CHECKIN_TITTLE = Localization.Get("MESSAGE_CHECKIN_TITTLE");
    /// <summary>
    /// The MESSAGE_ reward names are a separate set from GOLD, GEM and the other plain item names,
    /// each with its own key.
    /// </summary>
    public static string MESSAGE_GOLD = Localization.Get("MESSAGE_GOLD");
    public static string MESSAGE_GEM = Localization.Get("MESSAGE_GEM");
    public static string MESSAGE_RANDOMCOUPON = Localization.Get("MESSAGE_RANDOMCOUPON");
    public static string MESSAGE_GP = Localization.Get("MESSAGE_GP");
    public static string MESSAGE_CLOVER = Localization.Get("MESSAGE_CLOVER");
    public static string MESSAGE_SCENARIOKEY = Localization.Get("MESSAGE_SCENARIOKEY");
    public static string MESSAGE_RAIDTICKETS = Localization.Get("MESSAGE_RAIDTICKETS");
    public static string MESSAGE_HERO = Localization.Get("MESSAGE_HERO");
    public static string MESSAGE_ITEM = Localization.Get("MESSAGE_ITEM");
    public static string MESSAGE_SOCKET_GEM = Localization.Get("MESSAGE_SOCKET_GEM");
    public static string MESSAGE_TOWERKEY = Localization.Get("MESSAGE_TOWERKEY");
    public static string MESSAGE_ARENAKEY = Localization.Get("MESSAGE_ARENAKEY");
    public static string MESSAGE_CP = Localization.Get("MESSAGE_CP");
    public static string MESSAGE_SCROLL = Localization.Get("MESSAGE_SCROLL");
    public static string MESSAGE_LUCKYCOIN = Localization.Get("MESSAGE_LUCKYCOIN");

    /// <summary>
    /// The field is SHOP_MERCHANT, but the initializer key is MERCHANT. Update reads SHOP_MERCHANT.
    /// </summary>
    public static string SHOP_MERCHANT = Localization.Get("MERCHANT");

    public static string EXPANSION_TITTLE = Localization.Get("EXPANSION_TITTLE");
    public static string EXPANSION_CURRENTLY = Localization.Get("EXPANSION_CURRENTLY");
    public static string EXPANSION_CHANGE_TO = Localization.Get("EXPANSION_CHANGE_TO");
    public static string EXPANSION_NOTE = Localization.Get("EXPANSION_NOTE");
    public static string EXPANSION_EXPAND = Localization.Get("EXPANSION_EXPAND");
    /// <summary>
    /// CHANNEL starts as a fixed two-letter literal with no lookup. Update replaces it with
    /// Localization.Get("CHANNEL") like any other public static field.
    /// </summary>
    public static string CHANNEL = "CN";
    public static string ADD_GEM = Localization.Get("ADD_GEM");
    public static string GEM_OPTION = Localization.Get("GEM_OPTION");

    /// <summary>
    /// The socket-gem texts that follow are indented with tabs in places. Indentation has no
    /// effect, and every key still equals its field name.
    /// </summary>
    public static string REMOVE_GEM_CONFIRM_TEXT = Localization.Get("REMOVE_GEM_CONFIRM_TEXT");
    public static string REMOVE_GEM_SUCCESS_TEXT = Localization.Get("REMOVE_GEM_SUCCESS_TEXT");
	public static string REPLACE_GEM_SUCCESS_TEXT = Localization.Get("REPLACE_GEM_SUCCESS_TEXT");
	public static string SOCKET_AVAILABLE = Localization.Get("SOCKET_AVAILABLE");
    public static string SOCKET_AVAILABLE_ADDED = Localization.Get("SOCKET_AVAILABLE_ADDED");
	public static string REPLACE_GEM_NEEDED_SELECT_FIRST = Localization.Get("REPLACE_GEM_NEEDED_SELECT_FIRST");

	public static string SELECT_SOCKET_GEM_TO_SELL = Localization.Get("SELECT_SOCKET_GEM_TO_SELL");

	public static string SELECT_MORE_GEM_TO_FUSING = Localization.Get("SELECT_MORE_GEM_TO_FUSING");
	public static string ENOUGH_SOCKET_GEM_TO_FUSING = Localization.Get("ENOUGH_SOCKET_GEM_TO_FUSING");
	public static string SOCKET_GEM_UNABLE_TO_FUSING = Localization.Get("SOCKET_GEM_UNABLE_TO_FUSING");

	public static string DO_YOU_WANT_TO_EQUIP_SOCKET_GEM = Localization.Get("DO_YOU_WANT_TO_EQUIP_SOCKET_GEM");

	public static string SOCKET_GEM_FUSION_UNUSEABLE_TOOLTIP = Localization.Get("SOCKET_GEM_FUSION_UNUSEABLE_TOOLTIP");
	public static string SOCKET_GEM_FUSION_UNUSEABLE = Localization.Get("SOCKET_GEM_FUSION_UNUSEABLE");

	/// <summary>
	/// The VIP texts from here to VIP_WAIT_UNTIL_CD_FINISH are plain lookups. VIP_POINT_UPCASE is
	/// separate from VIP_POINT above.
	/// </summary>
	public static string VIP_LEVEL_DAILY_GIFT = Localization.Get("VIP_LEVEL_DAILY_GIFT");
    public static string VIP_LEVEL_REQUIRE_VP = Localization.Get("VIP_LEVEL_REQUIRE_VP");
    public static string VIP_CLAIM_DAILY_GIFT_TITLE = Localization.Get("VIP_CLAIM_DAILY_GIFT_TITLE");
    public static string VIP_PROMOTION_GIFT_TITLE = Localization.Get("VIP_PROMOTION_GIFT_TITLE");
    public static string VIP_PROMOTION_GIFT_DESC = Localization.Get("VIP_PROMOTION_GIFT_DESC");
    public static string VIP_NEEDED_POINT_LEVELUP = Localization.Get("VIP_NEEDED_POINT_LEVELUP");
    
    public static string VIP_POINT_UPCASE = Localization.Get("VIP_POINT_UPCASE");
    public static string VIP_SCENARIO_TITLE = Localization.Get("VIP_SCENARIO_TITLE");
    public static string VIP_ELITE_SCENARIO_TITLE = Localization.Get("VIP_ELITE_SCENARIO_TITLE");
    public static string VIP_TOWER_TITLE = Localization.Get("VIP_TOWER_TITLE");
    public static string VIP_ARENA_TITLE = Localization.Get("VIP_ARENA_TITLE");

    public static string VIP_GEM_TITLE = Localization.Get("VIP_GEM_TITLE");
    public static string VIP_LEVEL_TITLE = Localization.Get("VIP_LEVEL_TITLE");
    public static string VIP_REQUIREMENT_TITLE = Localization.Get("VIP_REQUIREMENT_TITLE");

    public static string VIP_READY_IN = Localization.Get("VIP_READY_IN");
    public static string VIP_WAIT_UNTIL_CD_FINISH = Localization.Get("VIP_WAIT_UNTIL_CD_FINISH");

    /// <summary>
    /// TWO_OF_A_KIND and the TOAK_ group are plain lookups keyed by their field names.
    /// </summary>
    public static string TWO_OF_A_KIND = Localization.Get("TWO_OF_A_KIND");
    public static string TOAK_CONFIRM_FLIP_CARD = Localization.Get("TOAK_CONFIRM_FLIP_CARD");
    public static string TOAK_REMAINING_TIME = Localization.Get("TOAK_REMAINING_TIME");
    public static string TOAK_PROGRESS_CONTENT = Localization.Get("TOAK_PROGRESS_CONTENT");
    public static string TOAK_CLAIM_REWARD_TITLE = Localization.Get("TOAK_CLAIM_REWARD_TITLE");
    public static string TOAK_REWARD_SENT_TO_MAIL = Localization.Get("TOAK_REWARD_SENT_TO_MAIL");

    /// <summary>
    /// The success-rate label and the two outcome texts below are three independent keys.
    /// </summary>
    public static string EQUIPMENT_ENHANCE_SUCCESS_RATE = Localization.Get("EQUIPMENT_ENHANCE_SUCCESS_RATE");

    public static string EQUIPMENT_ENHANCE_SUCCESSED = Localization.Get("EQUIPMENT_ENHANCE_SUCCESSED");
    public static string EQUIPMENT_ENHANCE_FAILED = Localization.Get("EQUIPMENT_ENHANCE_FAILED");

    /// <summary>
    /// These are abbreviated time units, one field per unit from years down to seconds. DAY_SHORT
    /// is singular while the others are plural, and each key matches its field exactly.
    /// </summary>
    public static string YEARS_SHORT = Localization.Get("YEARS_SHORT");
    public static string MONTHS_SHORT = Localization.Get("MONTHS_SHORT");
    public static string WEEKS_SHORT = Localization.Get("WEEKS_SHORT");
    public static string DAY_SHORT = Localization.Get("DAY_SHORT");
    public static string HOURS_SHORT = Localization.Get("HOURS_SHORT");
    public static string MINUTES_SHORT = Localization.Get("MINUTES_SHORT");
    public static string SECONDS_SHORT = Localization.Get("SECONDS_SHORT");

    /// <summary>
    /// GUILD_NOT_AVAIABLE keeps the same spelling in field and key.
    /// </summary>
    public static string GUILD_NOT_AVAIABLE = Localization.Get("GUILD_NOT_AVAIABLE");
    public static string NEED_JOINED_GUILD = Localization.Get("NEED_JOINED_GUILD");

    /// <summary>
    /// The key here is the English sentence itself, placeholder included, while Update instead
    /// reads the key YOU_ENTERED_CHANNEL. The {0} is a composite-format slot, so string.Format with
    /// 3 yields You entered Channel 3 if the lookup returns the sentence unchanged.
    /// </summary>
    public static string YOU_ENTERED_CHANNEL = Localization.Get("You entered Channel {0}");
    public static string PRESS_ENTER_TO_CHAT = Localization.Get("PRESS_ENTER_TO_CHAT");
    /// <summary>
    /// This follows the same pattern: the key is Current time at start-up and CURRENT_TIME after
    /// Update.
    /// </summary>
    public static string CURRENT_TIME = Localization.Get("Current time");
    /// <summary>
    /// This is a literal with no lookup until Update, which reads the key NUMBER_OF_THE_PURCHASED.
    /// </summary>
    public static string NUMBER_OF_THE_PURCHASED = "Number of the purchased";
    public static string MORE_IN = Localization.Get("MORE_IN");
    public static string FULL_IN = Localization.Get("FULL_IN");
    public static string INTERVAL = Localization.Get("INTERVAL");
    public static string KEY_IS_FULL = Localization.Get("KEY_IS_FULL");
    public static string NOT_IN_ANY_GUILD = Localization.Get("NOT_IN_ANY_GUILD");
    public static string UN_SELECT = Localization.Get("UN_SELECT");

    /// <summary>
    /// The combat feedback texts from IMMU_DMG to CRIT_TEXT are plain lookups keyed by field name.
    /// </summary>
    public static string IMMU_DMG = Localization.Get("IMMU_DMG");
    public static string DODGE = Localization.Get("DODGE");
    public static string BLOCK_MELEE = Localization.Get("BLOCK_MELEE");
    public static string BLOCK_RANGE = Localization.Get("BLOCK_RANGE");
    public static string IGNORE_DEF = Localization.Get("IGNORE_DEF");
    public static string CRIT_TEXT = Localization.Get("CRIT_TEXT");


    /// <summary>
    /// From here on, most fields are plain English literals rather than lookups. Until Update runs
    /// they show this fixed text. Update then overwrites each with Localization.Get of its field
    /// name; ENHANCE, for example, gets the value for the key ENHANCE.
    /// </summary>
    public static string ENHANCE= "ENHANCE";
    public static string ITEM_BOUND_WHEN_EQUIPPED= "Item will be bound when equipped";
    public static string REPLACE_ITEM_TITTLE= "Replace Item";
    public static string REPLACE_ITEM_NOTE= "Replace will cause previous broken and can't be used again.Continue?";
    public static string REPLACE = "Replace";
    public static string WARNING_UPCASE= "WARNING";
    /// <summary>
    /// The \n escapes are real line breaks, so this message spans three lines if shown as is.
    /// </summary>
    public static string ENHANCE_CONFIRM_NOTE= "There is an item with higher grade in your \nMaterial Items.\nContine Upgrade?";
    public static string ENHANCE_SELECT_5= "Select up to 5 Material to Upgrade";
    public static string ENHANCE_REACHED_MAX= "Item reached maxium level..\n You have to Rank Up to get higher grade item";
    /// <summary>
    /// {0} is a composite-format slot. string.Format(UNEQUIP_NOTE, 50) gives Unequip an item will
    /// cost you 50icon_gem., then a line break and the question. The number sits directly against
    /// the following token with no space.
    /// </summary>
    public static string UNEQUIP_NOTE= "Unequip an item will cost you {0}icon_gem.\nWould you like to unequip it?";
    public static string RANKUP_CONFIRM_NOTE= "You wil get a random higher rank item of the same type.Continue?";


    public static string CAN_BE_ENHANCE= "Can be enhanced";
    public static string MAX_ENHANCE_LEVEL= "Enhance Max";
    public static string CURRENT= "Current";
    public static string USER = "User";


    /// <summary>
    /// [E9B468] and [-] wrap the slot in inline colour markup. string.Format with Arrow gives
    /// Formation: [E9B468]Arrow[-]. Composite formatting leaves square brackets untouched, because
    /// only braces are special.
    /// </summary>
    public static string FORMATION_ENHANCE_CONFIRM_NAME = "Formation: [E9B468]{0}[-]";
    /// <summary>
    /// There are two slots, the level before and after. string.Format with 3 and 4 gives Lv
    /// [48E200]3[-] =&gt; [48E200]4[-].
    /// </summary>
    public static string FORMATION_ENHANCE_CONFIRM_LEVEL = "Lv [48E200]{0}[-] => [48E200]{1}[-]";
    /// <summary>
    /// The percent sign is literal text after the slot, so a bare number fills it: 5 becomes Attack
    /// + [48E200]5%[-]. A value that already carries a percent sign would show two.
    /// </summary>
    public static string FORMATION_ENHANCE_CONFIRM_ATTACK = "Attack + [48E200]{0}%[-]";
    public static string FORMATION_ENHANCE_CONFIRM_DEFENSE = "Defense + [48E200]{0}%[-]";
    public static string FORMATION_ENHANCE_CONFIRM_NOTE = "[E9B468]Would you like to enhance Formation?[-]";


    public static string DETAILS = "DETAILS";
    public static string SELECT_HERO = "Select Hero";
    public static string MINING = "Mining";
    /// <summary>
    /// string.Format with 3 gives Require VIP 3 to unlock.
    /// </summary>
    public static string REQUIRE_VIP_TO_UNLOCK = "Require VIP {0} to unlock";
    /// <summary>
    /// These start with the same words as SMALL, MEDIUM and LARGE, but those are lookups and these
    /// are literals, each with its own key on Update.
    /// </summary>
    public static string MINING_DURATION_1 = "Small";
    public static string MINING_DURATION_2 = "Medium";
    public static string MINING_DURATION_3 = "Large";

    public static string MAIN_QUEST = "Main quest";
    public static string NEW_MAIN_QUEST_NOTI = "You have a new main quest";
    public static string COMPLETE_MAIN_QUEST_NOTI = "You have acomplished a main quest";

    /// <summary>
    /// The 10 is fixed text, not a {0} slot, so nothing here fills it from a value. The same holds
    /// for SERIAL_MAINQUEST_DESCRIPTION.
    /// </summary>
    public static string SERIAL_MAINQUEST_GIFT_CONGRAS = "Congratulation! you have finished 10 main quests";
    public static string SERIAL_MAINQUEST_TITLE = "PROGRESS";
    public static string SERIAL_MAINQUEST_DESCRIPTION = "You will be rewarded each time you complete 10 main quest";
    public static string SERIAL_MAINQUEST_COMPLETEDQUEST = "Completed quest";
    /// <summary>
    /// SERIAL_MAINQUEST_REWARD and _GRANDFINAL end in a space, so text concatenated after them is
    /// separated by one space.
    /// </summary>
    public static string SERIAL_MAINQUEST_REWARD = "Reward ";
    public static string SERIAL_MAINQUEST_GRANDFINAL = "Grand final reward: ";

    /// <summary>
    /// SERIAL_MAINQUEST_PROGRESS and PROGRESS further down start with the same text, but they are
    /// separate fields and keys.
    /// </summary>
    public static string SERIAL_MAINQUEST_PROGRESS = "Progress";


    /// <summary>
    /// The three chests share identical description and short-description literals. They are
    /// separate fields, so Update gives each of the nine chest fields its own key.
    /// </summary>
    public static string CHESTSHOP_GOLDCHEST_DESC = "10x opening will give you at least one blue item";
    public static string CHESTSHOP_GOLDCHEST_SHORT_DESC = "10x buys figt blue item";
    public static string CHESTSHOP_GOLDCHEST_NAME = "Gold Chest";
    public static string CHESTSHOP_PREMIUMCHEST_DESC = "10x opening will give you at least one blue item";
    public static string CHESTSHOP_PREMIUMCHEST_SHORT_DESC = "10x buys figt blue item";
    public static string CHESTSHOP_PREMIUMCHEST_NAME = "Premium Chest";
    public static string CHESTSHOP_VIPCHEST_DESC = "10x opening will give you at least one blue item";
    public static string CHESTSHOP_VIPCHEST_SHORT_DESC = "10x buys figt blue item";
    public static string CHESTSHOP_VIPCHEST_NAME = "Vip Chest";

    /// <summary>
    /// CHESTSHOP_BUY reads the key BUY at start-up. After Update, it comes from the key
    /// CHESTSHOP_BUY, and the later BUY field, a literal until then, comes from the key BUY.
    /// </summary>
    public static string CHESTSHOP_BUY = Localization.Get("BUY");
    /// <summary>
    /// CHESTSHOP_FREE_IN ends with a colon and CHESTSHOP_FREECHANCE with a colon and a space, so a
    /// value concatenated after the latter stays separated.
    /// </summary>
    public static string CHESTSHOP_FREE_IN = "Free in:";
    public static string CHESTSHOP_DESCRIPTION = "Description:";
    public static string CHESTSHOP_FREECHANCE = "Free chance: ";
    public static string CHESTSHOP_VIEW = "View";

    /// <summary>
    /// PREPARE, ATTACK_TEAM and DEFENSE_TEAM start as English literals until Update looks them up
    /// by name.
    /// </summary>
    public static string PREPARE = "Prepare";
    public static string ATTACK_TEAM = "Attack Team";
    public static string DEFENSE_TEAM = "Defense Team";

    public static string COMMING_SOON = "Comming soon!";

    /// <summary>
    /// Lookups resume here. ELITEMODE_UNLOCK_NOTE, PLEASE_SELECT_MODE and the rest read their
    /// entries at start-up.
    /// </summary>
    public static string ELITEMODE_UNLOCK_NOTE= Localization.Get("ELITEMODE_UNLOCK_NOTE");

    public static string PLEASE_SELECT_MODE= Localization.Get("PLEASE_SELECT_MODE");

    public static string ELITE_CHALLENGE_TITLE = Localization.Get("ELITE_CHALLENGE_TITLE");

    public static string HERO_ENHANLEVEL_MAX = Localization.Get("HERO_ENHANLEVEL_MAX");
    public static string HERO_ALREADY_IN_SLOT = Localization.Get("HERO_ALREADY_IN_SLOT");

    public static string NEED_CLEAR_MAP = Localization.Get("NEED_CLEAR_MAP");

    /// <summary>
    /// The seven weekday names are separate fields in Monday-first order. The short forms
    /// SHORT_MONDAY to SHORT_SUNDAY further down follow the same order but begin as literals.
    /// </summary>
    public static string MONDAY= Localization.Get("MONDAY");

    public static string TUESDAY= Localization.Get("TUESDAY");

    public static string WEDNESDAY= Localization.Get("WEDNESDAY");

    public static string THURSDAY= Localization.Get("THURSDAY");

    public static string FRIDAY= Localization.Get("FRIDAY");

    public static string SATURDAY= Localization.Get("SATURDAY");

    public static string SUNDAY= Localization.Get("SUNDAY");

    /// <summary>
    /// END_IN2 is a key separate from END_IN above.
    /// </summary>
    public static string START_IN = Localization.Get("START_IN");
    public static string END_IN2 = Localization.Get("END_IN2");
    public static string HOT_TIME = Localization.Get("HOT_TIME");

    /// <summary>
    /// TWO_SLOT_IS_EMPTY and CANT_SWAP_LEADER_TO_EMPTY are independent keys.
    /// </summary>
    public static string TWO_SLOT_IS_EMPTY = Localization.Get("TWO_SLOT_IS_EMPTY");
    public static string CANT_SWAP_LEADER_TO_EMPTY = Localization.Get("CANT_SWAP_LEADER_TO_EMPTY");

    public static string DISMISS_ALL = Localization.Get("DISMISS_ALL");

    public static string IN_CRUSADE = Localization.Get("IN_CRUSADE");
    public static string IN_MINING = Localization.Get("IN_MINING");

    /// <summary>
    /// The server and event notifications are whole texts fetched by key. No values are inserted in
    /// this class.
    /// </summary>
    public static string NOTIFY_SERVER_MAINTENANCE = Localization.Get("NOTIFY_SERVER_MAINTENANCE");
    public static string NOTIFY_SERVER_SHUTDOWN = Localization.Get("NOTIFY_SERVER_SHUTDOWN");
    public static string NOTIFY_SERVER_RESTART = Localization.Get("NOTIFY_SERVER_RESTART");
    public static string NOTIFY_GOT_RARE_ITEM = Localization.Get("NOTIFY_GOT_RARE_ITEM");
    public static string NOTIFY_EVENT_AVAILABLE = Localization.Get("NOTIFY_EVENT_AVAILABLE");
    public static string NOTIFY_EVENT_AVAILABLE_NOW = Localization.Get("NOTIFY_EVENT_AVAILABLE_NOW");
    public static string NOTIFY_EVENT_END = Localization.Get("NOTIFY_EVENT_END");
    public static string NOTIFY_EVENT_END_NOW = Localization.Get("NOTIFY_EVENT_END_NOW");

    /// <summary>
    /// The daily-dungeon and defense-mode texts keep their field spellings, including TITTLE, as
    /// keys.
    /// </summary>
    public static string DAILY_DUNGEON = Localization.Get("DAILY_DUNGEON");
    public static string AVAILABLE = Localization.Get("AVAILABLE");
    public static string DAILY_BOSS_NOT_ENOUGH_CHANCE_ENTER_DUNGEON = Localization.Get("DAILY_BOSS_NOT_ENOUGH_CHANCE_ENTER_DUNGEON");

    public static string DEFENSEMODE_TITTLE = Localization.Get("DEFENSEMODE_TITTLE");
    public static string WAVE = Localization.Get("WAVE");
    public static string DEFENSEMODE_NOT_ENOUGH_CHANCE_DUNGEON = Localization.Get("DEFENSEMODE_NOT_ENOUGH_CHANCE_DUNGEON");
    public static string DEFENSEMODE_BUY_MORE_CHANCE = Localization.Get("DEFENSEMODE_BUY_MORE_CHANCE");
    public static string DEFENSEMODE_BUY_MORE_CHANCE_MAX_CHANCE_INCREASE_VIP = Localization.Get("DEFENSEMODE_BUY_MORE_CHANCE_MAX_CHANCE_INCREASE_VIP");

    /// <summary>
    /// MYSTIC_CHEST_NOTI is a key separate from SCENARIO_MYSTIC_CHEST_NOTI near the top.
    /// </summary>
    public static string MYSTIC_CHEST_NOTI = Localization.Get("MYSTIC_CHEST_NOTI");
    public static string REMOVE_MYSTIC_CHEST_NOTI = Localization.Get("REMOVE_MYSTIC_CHEST_NOTI");

    /// <summary>
    /// BUY_MORE and BUY_MORE_UPCASE are separate keys, and CHANCE_BUY_MORE further down is a third,
    /// literal-initialised field.
    /// </summary>
    public static string SLOT_MACHINE_BUY_COIN_AVAILABLE = Localization.Get("SLOT_MACHINE_BUY_COIN_AVAILABLE");
    public static string SLOT_MACHINE_COIN_PRICE = Localization.Get("SLOT_MACHINE_COIN_PRICE");
    public static string SLOT_MACHINE_RESET_REMAIN = Localization.Get("SLOT_MACHINE_RESET_REMAIN");
    public static string SLOT_MACHINE_COLLECTED_TITLE = Localization.Get("SLOT_MACHINE_COLLECTED_TITLE");
    public static string NOT_ENOUGH_LUCKY_COIN = Localization.Get("NOT_ENOUGH_LUCKY_COIN");
    public static string BUY_MORE = Localization.Get("BUY_MORE");
    public static string BUY_MORE_UPCASE = Localization.Get("BUY_MORE_UPCASE");

    /// <summary>
    /// The scenario-clear and in-charge texts are plain lookups keyed by field name.
    /// </summary>
    public static string SCENARIO_CLEAR_EVENT_REMAIN = Localization.Get("SCENARIO_CLEAR_EVENT_REMAIN");
    public static string SCENARIO_CLEAR_EVENT_CLEAR_REQUIRE = Localization.Get("SCENARIO_CLEAR_EVENT_CLEAR_REQUIRE");
    public static string IN_CHARGE_EVENT = Localization.Get("IN_CHARGE_EVENT");
    public static string IN_CHARGE_EVENT_TITLE = Localization.Get("IN_CHARGE_EVENT_TITLE");
    public static string IN_CHARGE_EVENT_ACCUMULATION_THRESHOLD = Localization.Get("IN_CHARGE_EVENT_ACCUMULATION_THRESHOLD");
    public static string IN_CHARGE_EVENT_CURRENT_ACCUMULATION = Localization.Get("IN_CHARGE_EVENT_CURRENT_ACCUMULATION");
    public static string IN_CHARGE_EVENT_GEM_NEEDED = Localization.Get("IN_CHARGE_EVENT_GEM_NEEDED");
    public static string IN_CHARGE_EVENT_ACCUMULATION_GAP_TITLE = Localization.Get("IN_CHARGE_EVENT_ACCUMULATION_GAP_TITLE");

    public static string DONT_HAVE_ENOUGH_SCROLL = Localization.Get("DONT_HAVE_ENOUGH_SCROLL");
    public static string DONT_HAVE_ENOUGH_GOLD = Localization.Get("DONT_HAVE_ENOUGH_GOLD");

    /// <summary>
    /// YES and NO below are separated in the file but are independent lookups either way.
    /// </summary>
    public static string YES = Localization.Get("YES");
    public static string WOULD_YOU_LIKE_SUMMON_HERO = Localization.Get("WOULD_YOU_LIKE_SUMMON_HERO");
    public static string DO_YOU_WANT_SKIP_TUTORIAL = Localization.Get("DO_YOU_WANT_SKIP_TUTORIAL");

    public static string CHAT_CONTENT_FORMAT = Localization.Get("CHAT_CONTENT_FORMAT");

    public static string SCENARIO_STAR_CHEST_COMPLETED = Localization.Get("SCENARIO_STAR_CHEST_COMPLETED");
    public static string DONT_HAVE_ENOUGH_STAR = Localization.Get("DONT_HAVE_ENOUGH_STAR");
    public static string DO_YOU_WANT_RESET_DUNGEON_ENTER_COUNT = Localization.Get("DO_YOU_WANT_RESET_DUNGEON_ENTER_COUNT");
    public static string NO = Localization.Get("NO");
    public static string NEW_ELITE_DUNGEON_UNLOCK = Localization.Get("NEW_ELITE_DUNGEON_UNLOCK");

    public static string SELECT_HERO_TO_SELL = Localization.Get("SELECT_HERO_TO_SELL");
    public static string SELECT_EQUIPMENT_TO_SELL = Localization.Get("SELECT_EQUIPMENT_TO_SELL");
    /// <summary>
    /// The value equals the field name, so until Update it holds that identifier-like text rather
    /// than a translation. Update then reads the same key, so for this field both sources name one
    /// entry.
    /// </summary>
    public static string CONNECTION_LOST_BY_ANOTHER_LOGIN = "CONNECTION_LOST_BY_ANOTHER_LOGIN";

    /// <summary>
    /// WEEKS, MONTHS and YEARS are literals, separate from the _SHORT lookups above.
    /// </summary>
    public static string WEEKS = "Weeks";
    public static string MONTHS = "Months";
    public static string YEARS = "Years";

    /// <summary>
    /// string.Format with 10 gives Player require level 10+ create Guild.
    /// </summary>
    public static string PLAYER_REQUIRE_LEVEL_CREATE_GUILD = "Player require level {0}+ create Guild";
    public static string GUILD_NAME_CANT_EMPTY = "Guild name cant empty";
    public static string GUILD_NAME_CAN_BE_USE = "This name can be used";
    public static string GUILD_NAME_HAS_BEEN_USE = "This name has been used";
    public static string WRITE_SOME_THING_ABOUT = "Write some thing about guild...";

    /// <summary>
    /// Each CREATE_GUILD_ERROR_ value repeats its field name, so before Update each holds its own
    /// key as text. Update reads that same key.
    /// </summary>
    public static string CREATE_GUILD_ERROR_NOT_CHECK_GUILD_NAME = "CREATE_GUILD_ERROR_NOT_CHECK_GUILD_NAME";
    public static string CREATE_GUILD_ERROR_GUILD_NAME_EXISTED = "CREATE_GUILD_ERROR_GUILD_NAME_EXISTED";
    public static string CREATE_GUILD_ERROR_GUILD_NAME_SHORT = "CREATE_GUILD_ERROR_GUILD_NAME_SHORT";
    public static string CREATE_GUILD_ERROR_GUILD_NAME_LONG = "CREATE_GUILD_ERROR_GUILD_NAME_LONG";
    public static string CREATE_GUILD_ERROR_NOT_ENOUGH_LEVEL = "CREATE_GUILD_ERROR_NOT_ENOUGH_LEVEL";
    public static string CREATE_GUILD_ERROR_NOT_ENOUGH_GOLD = "CREATE_GUILD_ERROR_NOT_ENOUGH_GOLD";
    /// <summary>
    /// There are two slots, minimum then maximum. string.Format with 3 and 12 gives Guild name
    /// lenght from 3 to 12.
    /// </summary>
    public static string GUILD_NAME_REQUIRE_LENGHT = "Guild name lenght from {0} to {1}";
    public static string JOIN = "Join";
    public static string REQUESTED = "Requested";

    /// <summary>
    /// string.Format with 15 gives Need level 15.
    /// </summary>
    public static string JOIN_GUILD_ERROR_NOT_ENOUGH_LEVEL = "Need level {0}";
    public static string JOIN_GUILD_ERROR_HAS_SEND_REQUEST = "JOIN_GUILD_ERROR_HAS_SEND_REQUEST";
   
    public static string NOTIFY_CREATE_GUILD_SUCCESS = "Create guild {0}";

    /// <summary>
    /// Three fields here and MEMBER_LIST_POPUP_TITTLE below start with the same MEMBER LIST text,
    /// and MEMBER_LIST_POPUP_ONLINE and _MEMBER_ONLINE share Online. Each still has its own key for
    /// Update.
    /// </summary>
    public static string MEMBER_LIST_POPUP_MEMBER = "Member";
    public static string MEMBER_LIST_POPUP_MEMBER_LIST = "MEMBER LIST";
    public static string MEMBER_LIST_POPUP_KICK_MEMBER = "KICK MEMBER";
    public static string MEMBER_LIST_POPUP_TITLE= "MEMBER LIST";
    public static string MEMBER_LIST_POPUP_GUILD_MEMBER= "Guild Member";
    public static string MEMBER_LIST_POPUP_ONLINE= "Online";
    public static string MEMBER_LIST_POPUP_DONATION= "Donation";
    public static string MEMBER_LIST_POPUP_VISIT= "Visit";
    public static string MEMBER_LIST_POPUP_MEMBER_ONLINE= "Online";

    public static string AGO = "ago";

    /// <summary>
    /// The management and request labels are literals until Update reads each by its field name.
    /// </summary>
    public static string GUILD_MANAGEMENT_POPUP_TITLE = "Management";
    public static string GUILD_MANAGEMENT_POPUP_CHECK_REQUEST = "CHECK REQUEST";
    public static string GUILD_MANAGEMENT_POPUP_CHANGE_INFO = "CHANGE INFO";
    public static string GUILD_MANAGEMENT_POPUP_SET_LEADER = "SET LEADER";
    public static string GUILD_MANAGEMENT_POPUP_DISBAND = "DISBAND";

    public static string REQUEST = "Request";
    public static string REQUEST_LIST = "REQUEST LIST";
    public static string ACCEPT_DENY = "Accept/Deny";

    /// <summary>
    /// The hometown button labels are literals. The later GUILD_HOME_TOWN_ fields use a different
    /// prefix and are separate keys.
    /// </summary>
    public static string GUILD_HOMETOWN_MEMBER_LIST = "Member List";
    public static string GUILD_HOMETOWN_DONATE = "Donate";
    public static string GUILD_HOMETOWN_SHOP = "Shop";
    public static string GUILD_HOMETOWN_HISTORY = "History";
    public static string GUILD_HOMETOWN_MANAGE = "Manage";
    public static string GUILD_HOMETOWN_LEAVEGUILD = "Leave Guild";

    /// <summary>
    /// The guild map and boss texts are lookups at start-up, unlike the literal guild texts around
    /// them.
    /// </summary>
    public static string GUILD_BOSS = Localization.Get("GUILD_BOSS");
    public static string GUILD_MAP = Localization.Get("GUILD_MAP");
    public static string SHOP_GUILD = Localization.Get("SHOP_GUILD");
    public static string GUILD_MAP_BOSS_DEFEATED = Localization.Get("GUILD_MAP_BOSS_DEFEATED");
    public static string GUILD_MAP_RESET_AVAILABLE_AFTER_REWARD = Localization.Get("GUILD_MAP_RESET_AVAILABLE_AFTER_REWARD");
    public static string GUILD_MAP_CAN_RESET_IN = Localization.Get("GUILD_MAP_CAN_RESET_IN");
    public static string GUILD_MAP_CAN_BE_RESET = Localization.Get("GUILD_MAP_CAN_BE_RESET");
    public static string GUILD_MAP_CAN_BE_RESET_ATER_REWARD_TOOLTIP = Localization.Get("GUILD_MAP_CAN_BE_RESET_ATER_REWARD_TOOLTIP");
    public static string GUILD_RESULT_TOTAL_DAMAGE = Localization.Get("GUILD_RESULT_TOTAL_DAMAGE");
    public static string GUILD_RESULT_BOSS_HP = Localization.Get("GUILD_RESULT_BOSS_HP");
    public static string GUILD_RANK_DAMAGE = Localization.Get("GUILD_RANK_DAMAGE");
    public static string GUILD_MAP_RESET_CONFIRM = Localization.Get("GUILD_MAP_RESET_CONFIRM");
    public static string GUILD_MAP_WORLD_NOT_UNLOCKED = Localization.Get("GUILD_MAP_WORLD_NOT_UNLOCKED");
    public static string GUILD_NOTI_BOSS_IS_DEFEATED = Localization.Get("GUILD_NOTI_BOSS_IS_DEFEATED");

    public static string GUILD_DISBAND_WARNING_CONTENT = "If you disband, all progress of your Guild will be completely deleted. Are you sure to continue?";
    /// <summary>
    /// The hour counts are fixed text, not slots.
    /// </summary>
    public static string GUILD_DISBAND_ACTION_LOG = "Your Guild has been disbaned.You can't join any Guild for at least 1 hour and the Same Guild for at least 48 hours.";
    /// <summary>
    /// {0} is filled with a single value. string.Format with X gives the sentence ending in Guild
    /// X.
    /// </summary>
    public static string GUILD_KICK_OUT_ACTION_LOG = "You have been kick you of Guild {0}. You can't join any Guild for at least 24 hours.";
    public static string GUILD_MASTER_DISBAND_RESPOND = "GUILD_MASTER_DISBAND_RESPOND";

    public static string GUILD_MEMBER_PROMOTE_LOG = "You have become new leader of Guild- {0}";
    public static string DO_YOU_WANT_PROMOTE_MEMBER_TO_LEADER = "Do you want to set {0} to be the Guild Master?";
    public static string IS_THE_LEADER_NOW = "{0} is the leader now";
    public static string GUILD_PROMOTE_POPUP_TITTLE = "Do you want to set {0} to be the Guild Master";
    /// <summary>
    /// {0} is the text to be typed. string.Format with abc gives To continue, please Input 'abc' to
    /// the text box.
    /// </summary>
    public static string GUILD_PROMOTE_POPUP_CONTENT = "To continue, please Input '{0}' to the text box.";
    public static string GUILD_PROMOTE_POPUP_VALIDATE_KEY_FAILURE = "Failure {0}";
    public static string WAIT_TIME_TO_PROMOTE_MEMBER = "You have to wait {0} to set ther player Guild Master";
    
    public static string GUILD_PROMOTE_MEMBER_WAIT_FOR_PENALTY_TIME = "Wait for penalty time";

    public static string JOIN_GUILD_ACTION_LOG = "You have join Guild {0}";
    public static string KICK_OUT = "Kick Out";
    public static string ARE_YOU_WANT_KICK_MEMBER = "Are you sure you want to kick {0} out of your Guild?";
    /// <summary>
    /// The \n puts the question on its own line after the warning.
    /// </summary>
    public static string IF_YOU_LEAVE_GUILD = "If you leave Guild {0} now. You will be unable to return to this guild for at least 24 hours.\nAre you sure to continue?";
    public static string YOU_HAVE_LEFT_GUILD = "You have left Guild {0}.You can't join any Guild for at least 24 hours.";

    public static string DONATE_GUILD_COIN_SUCCESS = "Donate";
    /// <summary>
    /// There are two slots in the order amount, then guild. string.Format with 100 and G gives Are
    /// you sure you want to donate 100icon_gc to Guild G.
    /// </summary>
    public static string ARE_YOU_WANT_DONATE_GUILD_COIN = "Are you sure you want to donate {0}icon_gc to Guild {1}";
    public static string DONATE_COIN_NEED_MORE_ZERO = "DONATE_COIN_NEED_MORE_ZERO";
    public static string GUILD_DONATION_POPUP_TITLE= "DONATION";
    public static string GUILD_DONATION_POPUP_GUILD_COIN= "Guild Coin";
    /// <summary>
    /// GUILD_DONATION_POPUP_NOTICE_1 and _2 each take one value. _3 and _4 have no slots.
    /// </summary>
    public static string GUILD_DONATION_POPUP_NOTICE_1= "You can donate {0} Guild coin to day";
    public static string GUILD_DONATION_POPUP_NOTICE_2= "(Available amount to donate for Guild: icon_gc {0}";
    public static string GUILD_DONATION_POPUP_NOTICE_3= "You have donate all Guild coin available to day";
    public static string GUILD_DONATION_POPUP_NOTICE_4= "Reach maximum amount to donate";
       
    public static string GUILD_HALL_POPUP_TITLE= "GUILD HALL";
    public static string GUILD_HALL_POPUP_GUILD_MASTER= "Guild Master:";
    public static string GUILD_HALL_POPUP_MEMBER= "Member:";
    public static string GUILD_HALL_POPUP_GUILD_COIN= "Guild Coin:";
    public static string GUILD_HALL_POPUP_ONLY_GUILD_MASTER_CAN_UPGRADE_LEVEL= "*Only Guild Master can use Guild Coin to ugprade Guild Level";
    public static string GUILD_HALL_POPUP_MAX_LEVEL= "MAX LEVEL";
    public static string GUILD_HALL_POPUP_CURRENT_LEVEL= "CURRENT LEVEL:";
    public static string GUILD_HALL_POPUP_NEXT_LEVEL= "NEXT LEVEL:";

    /// <summary>
    /// The inn rent and borrow texts are lookups again.
    /// </summary>
    public static string GUILD_INN_RENT_TITLE= Localization.Get("GUILD_INN_RENT_TITLE");
    public static string GUILD_INN_RENT_BORROWED_TIME= Localization.Get("GUILD_INN_RENT_BORROWED_TIME");
    public static string GUILD_INN_RENT_RENTED_TIME= Localization.Get("GUILD_INN_RENT_RENTED_TIME");
    public static string GUILD_INN_BORROW_TITLE= Localization.Get("GUILD_INN_BORROW_TITLE");
    public static string GUILD_INN_BORROW_OWNER= Localization.Get("GUILD_INN_BORROW_OWNER");
    public static string GUILD_INN_RENT_COOLDOWN= Localization.Get("GUILD_INN_RENT_COOLDOWN");

    /// <summary>
    /// There are two slots, level then cost. string.Format with 5 and 2000 gives Leveling up guild
    /// to lv 5 requires icon_gc2000. Are you sure to continue?
    /// </summary>
    public static string LEVELING_UP_GUILD_REQUIRE= "Leveling up guild to lv {0} requires icon_gc{1}. Are you sure to continue?";
    public static string NOT_ENOUGH_GUILD_COIN_TO_LEVELUP= "Not enough guild coin to level up";
    public static string CHECK_IN_REWARD_POPUP_TITLE= "CHECK IN REWARD";
    /// <summary>
    /// CHECK_IN_YESTERDAY and CHECK_IN_TODAY each take one value after the colon.
    /// </summary>
    public static string CHECK_IN_YESTERDAY= "Check-in (yesterday) : {0}";
    public static string CHECK_IN_TODAY= "Check-in (today) : {0}";
    public static string CHECK_IN_REWARD_POPUP_NOTICE_1= "- Get Guild coin immediately ever time you Check-in";
    public static string CHECK_IN_REWARD_POPUP_NOICE_2= "- Collect you Guild Check in rewards on the following day value change depends on how many members check in and guild level";
    public static string CHECK_IN_REWARD_POPUP_NOTICE_3= "Daily check-in reward \nValue change depends on Vip level";
    /// <summary>
    /// {0}- {1} gives a count range. string.Format with 5 and 9 produces the title, a line break,
    /// then 5- 9 playes check-in. NOTICE_5 takes a single lower bound.
    /// </summary>
    public static string CHECK_IN_REWARD_POPUP_NOTICE_4= "Guild Check-in rewards \n{0}- {1} playes check-in";
    public static string CHECK_IN_REWARD_POPUP_NOTICE_5= "Guild Check-in rewards \n{0} or more players check-in";
    public static string GUILD_LEVEL_UP_SUCCESS_POPUP_CONGRATULATION= "CONGRATULATION";
    public static string GUILD_LEVEL_UP_SUCCESS_POPUP_NOTICE= "You have unlocked the following features:";
    public static string GUILD_REQUIRES_PERMISSION_FROM_GUILD_MASTER= "{0} requires permission from Guild Master to let you join. Would you like to put this Guild on wait list?";
    public static string GUILD_HOME_TOWN_GUILD_HALL= "GUILD HALL";
    public static string GUILD_HOME_TOWN_INN= "INN";
    public static string GUILD_HOME_TOWN_SCENARIO_GUILD= "SCENARIO GUILD";
    public static string GUILD_HOME_TOWN_CHECK_IN= "CHECK IN";
    public static string GUILD_MEMBER_LIST_POPUP_KICK= "Kick";

    public static string GUILD_HISTORY_POPUP_TITLE= "HISTORY";
    /// <summary>
    /// Three slots fill the bracket, the name and the guild, in that order. string.Format with a, b
    /// and c gives [a] b has joinied Guild c. The four history lines share this slot order.
    /// </summary>
    public static string GUILD_HISTORY_POPUP_JOIN_GUILD_ACTION= "[{0}] {1} has joinied Guild {2}";
    public static string GUILD_HISTORY_POPUP_LEAVE_GUILD_ACTION= "[{0}] {1} has left Guild {2}";
    public static string GUILD_HISTORY_POPUP_KICK_GUILD_ACTION= "[{0}] {1} was kicked out from Guild {2}";
    public static string GUILD_HISTORY_POPUP_DONATE_GUILD_ACTION= "[{0}] {1} has donate {2} Guild coins";
    /// <summary>
    /// This starts as the literal IN_DAILYOBSS. Update reads the key IN_DAILY_BOSS, the field name,
    /// so the values before and after the first Update come from differently spelled text.
    /// </summary>
    public static string IN_DAILY_BOSS = "IN_DAILYOBSS";

    /// <summary>
    /// This starts as the literal IN_DEFENSE. Update reads the key IN_DEFENSEMODE.
    /// </summary>
    public static string IN_DEFENSEMODE = "IN_DEFENSE";
    public static string RANK_UP_INFO_TITLE = "RANK UP INFO";
    public static string RANK_UP_DETAIL = "RANK UP DETAIL";
    public static string REQUIRE_FOR_SUMMON = "Require for summon";
    public static string REQUIRE_FOR_RANKUP = "Require for rank up";
    public static string MINE_USED = "Mine Used";
    public static string COLLECT_MINE = "Collect Mine";

    public static string VERSION = "Version";

    /// <summary>
    /// These two dismiss-all errors hold their own names as text until Update reads the same keys.
    /// </summary>
    public static string DISMISS_ALL_ERROR_LAST_HERO = "DISMISS_ALL_ERROR_LAST_HERO";
    public static string DISMISS_ALL_ERROR_IS_LEADER = "DISMISS_ALL_ERROR_IS_LEADER";
    public static string HERO_INFO_DISASSEMBLE_BTN = "DISASSEMBLE";

    public static string HERO_DISASSEMBLE_POPUP_TITLE = "HERO DISASSEMBLE";
    public static string DISASSEMBLE = "Disassemble";

    /// <summary>
    /// The chance labels are literals. MAX_BUY_CHANCE starts as Max, the same text as the MAX
    /// lookup above, but under another key.
    /// </summary>
    public static string AVAILABLE_CHANCE = "Available Chance";
    public static string MAX_BUY_CHANCE = "Max";
    public static string OUT_OF_CHANCE = "Out Of Chance";
    public static string CHANCE_BUY_MORE = "Buy More";

    /// <summary>
    /// IF_YOU_DISASSEMBLE_HERO and IF_YOU_COMBINE_HERO further down differ only in the verb, and
    /// each is refreshed under its own name.
    /// </summary>
    public static string IF_YOU_DISASSEMBLE_HERO = "If you disassemble hero, these following items will be destroyed during the process. Continue?";

    /// <summary>
    /// The scroll-selling and hot-time texts are lookups at start-up.
    /// </summary>
    public static string SELECT_SCROLL_TO_SELL = Localization.Get("SELECT_SCROLL_TO_SELL");
    public static string SELECT_AMOUNT = Localization.Get("SELECT_AMOUNT");
    public static string PRICE_PER_SCROLL = Localization.Get("PRICE_PER_SCROLL");
    public static string COIN_RECEIVE_BY_SELL_SCROLL = Localization.Get("COIN_RECEIVE_BY_SELL_SCROLL");
    public static string HOT_TIME_X2 = Localization.Get("HOT_TIME_X2");
    public static string HOT_TIME_GOLD_DROP = Localization.Get("HOT_TIME_GOLD_DROP");    
    public static string HOT_TIME_HERO_DROP = Localization.Get("HOT_TIME_HERO_DROP");

    public static string SPECIAL_TREASURE_POPUP_TITLE = "SPECIAL TREASURE";
    /// <summary>
    /// The numbers in these tips are fixed text.
    /// </summary>
    public static string SPECIAL_TREASURE_POPUP_TIP1 = "- Gem will be sent to your mailbox daily for 30 days (login required)";
    public static string SPECIAL_TREASURE_POPUP_TIP2 = "- You can purchase only 1 package at a time";
    /// <summary>
    /// [u]...[/u] is underline markup inside the string, and composite formatting leaves it as is.
    /// </summary>
    public static string SPECIAL_TREASURE_POPUP_SKIP_TODAY = "[u]Skip for today[/u]";
    /// <summary>
    /// Whatever value fills {0} appears inside the colour tag. string.Format with 9.99 gives Only
    /// [FEFC00]9.99[-] to get a total of:.
    /// </summary>
    public static string SPECIAL_TREASURE_POPUP_PACK_DESC = "Only [FEFC00]{0}[-] to get a total of:";
    public static string SPECIAL_TREASURE_POPUP_PACK_HERO_TICKET = "Hero Ticket";
    public static string SPECIAL_TREASURE_POPUP_PACK_EQUIPMENT_TICKET = "Item Ticket";
    /// <summary>
    /// string.Format with 300 gives 300 Gem, and SPECIAL_TREASURE_PACK_DAY_LEFT with 7 gives 7 days
    /// left.
    /// </summary>
    public static string SPECIAL_TREASURE_POPUP_PACK_GEM_RECEIVE = "{0} Gem";
    public static string SPECIAL_TREASURE = "Special Treasure";
    public static string SPECIAL_TREASURE_PACK_DAY_LEFT = "{0} days left";
    public static string PURCHASE_SUCCESSED = "Purchased successed!";

    public static string EVENT_PACKAGE_POPUP_TIP1 = "- Can only purchase through this screen";
    public static string EVENT_PACKAGE_POPUP_TIP2 = "- Package may change after next update";
    public static string OUT_OF_STOCK = "Out of stock!";
    /// <summary>
    /// string.Format with 5 gives Stock: 5.
    /// </summary>
    public static string STOCK = "Stock: {0}";

    public static string RELEASE_NEW_HERO_TIP1 = "Collect enough Materials to trade for precious Gift!";
    /// <summary>
    /// There are two slots, the start and end of the event period, inserted as given with a spaced
    /// dash between them.
    /// </summary>
    public static string RELEASE_NEW_HERO_TIP2 = "- Event avaiable from {0} - {1}";
    public static string RELEASE_NEW_HERO_TIP3 = "- All materials will be removed after event end";
    public static string EXCHANGE = "EXCHANGE";

    public static string COST = "Cost";
    /// <summary>
    /// string.Format with 2 and 5 gives Available to day: 2/5.
    /// </summary>
    public static string AVAILABLE_TO_DAY = "Available to day: {0}/{1}";

    public static string MAIN_RELEASE_NEW_HERO_TITLE = "Event";
    public static string RELEASE_NEW_HERO_NOT_ENOUGH_MATERIAL = "Not enough material";
    /// <summary>
    /// The four material-drop lines share one coloured prefix and differ only in the mode named
    /// after it.
    /// </summary>
    public static string RELEASE_NEW_HERO_MATERIAL_DROP_SCENARIO = "[EF8820][Available][-] Scenario";
    public static string RELEASE_NEW_HERO_MATERIAL_DROP_TOWER = "[EF8820][Available][-] Tower";
    public static string RELEASE_NEW_HERO_MATERIAL_DROP_DAILYBOSS = "[EF8820][Available][-] Daily Boss";
    public static string RELEASE_NEW_HERO_MATERIAL_DROP_DEFENSEMODE = "[EF8820][Available][-] Defense Mode";
    public static string RELEASE_NEW_HERO_BUY_ERROR_1 = "Need more 1 material";

    public static string IF_YOU_COMBINE_HERO = "If you combine hero, these following items will be destroyed during the process. Continue?";
    public static string DEFENSE_POINT = "Defense Point";
    public static string CLOVER = "Clover";

    public static string WHERE_TO_GET_AVAILABLE = "Available";
    public static string WHERE_TO_GET_NOT_AVAILABLE = "Not Available";

    /// <summary>
    /// RESIST, LOADING and RETURN are literals refreshed by name on Update.
    /// </summary>
    public static string RESIST = "Resist";
    public static string LOADING = "Loading";
    public static string RETURN = "RETURN";

    /// <summary>
    /// GUARDIAN, MARKSMAN and BEAUTY also appear in DAILYBOSS_MODE_0_NAME to _2_NAME below, but
    /// nothing in this class links the two sets.
    /// </summary>
    public static string GUARDIAN_TEAM= "GUARDIAN TEAM";
    public static string MARKSMAN_TEAM= "MARKSMAN TEAM";
    public static string BEAUTY_TEAM= "BEAUTY TEAM";
    public static string GUILD_BOSS_TEAM= "GUILD BOSS TEAM";



    public static string SKILL = "Skill";
    public static string INIT_DATA = "Init Data";

    public static string ELEMENTS_COUNTER= "ELEMENTS COUNTER";
    /// <summary>
    /// The 30% is fixed text in both tips. These strings have no slots, so the percent sign needs
    /// no escaping.
    /// </summary>
    public static string ELEMENTS_COUNTER_TIP1= "[A4EE2F]Stronger Elements[-] Deal [A4EE2F]30% Extra Damage[-]";
    public static string ELEMENTS_COUNTER_TIP2= "[EE5804]Weaker Elements[-] Deal [EE5804]30% Less Damage[-]";
    public static string ELEMENTS_COUNTER_TIP3= "[A5A9A8]Neutral Elements[-] have no Counter Element";
     

    public static string SCENARIO_NORMAL = "Normal";
    public static string SCENARIO_ELITE = "Elite";
    public static string FIRST_TIME = "FIRST TIME";
    public static string PURCHASE_TO_GET = "PURCHASE TO GET";
    public static string TODAY_AVAILABLE = "Today available";
    public static string BUY = "BUY";

    /// <summary>
    /// YOU_WILL_AUTOMATICALLY_JOIN and YOU_WILL_AUTOMATICALLY_JOIN_A_GUILD further down start with
    /// the same sentence. After Update, each comes from its own key.
    /// </summary>
    public static string YOU_WILL_AUTOMATICALLY_JOIN= "You will automatically join a Guild when the Guild Master accepts your request";
    
    
    public static string MEMBERS= "Members";
    public static string REQ= "Req";
    public static string ABORT_REQUEST= "ABORT REQUEST";
    public static string REFRESH_LIST= "REFRESH LIST";
    public static string GUILD_JOIN= "JOIN";
    public static string GUILD_CREATE= "CREATE";
    public static string GUILD_WAITLIST= "WAIT LIST";
    public static string GUILD_CHECK= "CHECK";
    /// <summary>
    /// The form labels end in a colon, so a value shown after them is not part of these fields.
    /// </summary>
    public static string GUILD_NAME= "GUild Name:";
    public static string GUILD_REQUIRE_LEVEL= "Require Level:";
    public static string GUILD_CHOOSE_FLAG = "Choose Flag:";
    public static string GUILD_CHOOSE_COLOR = "Choose Color:";
    public static string GUILD_RECRUITMENT = "Recruitment:";
    public static string GUILD_SLOGAN = "Slogan:";
    
    public static string NEED_APPROVEMENT= "Need Approvement";
    public static string AUTO_ACCEPT= "Auto Accept";
    
    public static string DAILY_BOSS= "Daily Boss";
    public static string DEFENSE_MODE= "Defense Mode";

    /// <summary>
    /// The three chat tab labels are literals until Update.
    /// </summary>
    public static string CHAT_NORMAL = "NORMAL";
    public static string CHAT_GUILD= "GUILD";
    public static string CHAT_CHANNEL= "CHANNEL";

    public static string MONSTER_INFO= "Monster Info";
    public static string REWARD_INFO= "Reward Info";

    public static string BATTLE_ISLAND= "Battle Island";

    /// <summary>
    /// MINING_TITLE and PLUNDER_TITLE are separate from the MINING and PLUNDER fields above.
    /// </summary>
    public static string MINING_TITLE= "MINING";
    public static string PLUNDER_TITLE= "PLUNDER";
    public static string MINING_TIP1= "Exploit mine using Hero to gain resource";
    public static string PLUNDER_TIP1= "Plunder other player's mine to gain resource";
    public static string BREAD= "Bread";
    public static string BEGIN= "BEGIN";

    public static string MINE_AVAILABLE= "Mine Available";
    public static string SEARCH= "SEARCH";

    /// <summary>
    /// The 0, 1 and 2 in these names are part of the identifiers. No array here turns a mode number
    /// into one of them.
    /// </summary>
    public static string DAILYBOSS_MODE_0_NAME = "Challenge of Guardian";
    public static string DAILYBOSS_MODE_1_NAME = "Challenge of Marksman";
    public static string DAILYBOSS_MODE_2_NAME = "Challenge of Beauty";

    public static string CHOOSE_A_DIFFICULTY= "CHOOSE A DIFFICULTY";
    public static string RECOMMENDED_POWER= "Recommended Power:";

    /// <summary>
    /// CASUAL, ADVANCED and EXTREME form one group, and NOVICE is a separate field. None of them
    /// are the MAP_LEVEL_ lookups near the top.
    /// </summary>
    public static string DIFFICULTY_CASUAL= "Casual";
    public static string DIFFICULTY_ADVANCED= "Advanced";
    public static string DIFFICULTY_EXTREME= "Extreme";

    public static string DIFFICULTY_NOVICE= "Novice";

    public static string ENTER= "ENTER";
    public static string ENEMY= "Enemey";
    public static string INFORMATION= "Information";

    public static string RESET = "Reset";

    /// <summary>
    /// The short weekday forms follow the same Monday-first order as MONDAY to SUNDAY, but start as
    /// literals.
    /// </summary>
    public static string SHORT_MONDAY= "Mon";
    public static string SHORT_TUESDAY= "Tue";
    public static string SHORT_WEDNESDAY= "Wed";
    public static string SHORT_THURSDAY= "Thu";
    public static string SHORT_FRIDAY= "Fri";
    public static string SHORT_SATURDAY= "Sat";
    public static string SHORT_SUNDAY= "Sun";

    public static string ON= "on";
    public static string RECOMMEND_SKILL = "Recommend Skill";

    /// <summary>
    /// [i]...[/i] is italic markup kept inside the text.
    /// </summary>
    public static string CHOOSE_MINE_DESC= "[i]Choosing longer mine wil get higher bonus reward but with more risk of being plundered by other players[/i]";

    public static string SELECT_TIME= "Select Time";

    /// <summary>
    /// The four mine names are separate literals, and nothing here derives the ordinal from a
    /// number.
    /// </summary>
    public static string MINE_1_NAME= "1st Mine";
    public static string MINE_2_NAME= "2nd Mine";
    public static string MINE_3_NAME= "3rd Mine";
    public static string MINE_4_NAME= "4th Mine";

    /// <summary>
    /// The percentages are fixed text. MINE_PRODUCED, MINE_SPEED and MINE_ENDIN are separate from
    /// PRODUCED, SPEED and END_IN above.
    /// </summary>
    public static string MINE_BONUS_1= "+5% Reward";
    public static string MINE_BONUS_2= "+30% Reward";
    public static string MINE_PRODUCED= "Produced";
    public static string MINE_ROBBED = "Robbed";
    public static string MINE_SPEED = "Speed";
    public static string MINE_ENDIN= "End in";

    public static string CHANGE_FORMATION = "CHANGE FORMATION";

    public static string GUILD_HOME_TOWN_HOME= "Home";
    public static string GUILD_LEVEL_UP= "LEVEL UP";
    /// <summary>
    /// MEMBER_LIST_POPUP_TITTLE and MEMBER_LIST_POPUP_TITLE above are different fields, differing
    /// in spelling, and both start as MEMBER LIST. Update reads each under its own spelling.
    /// </summary>
    public static string MEMBER_LIST_POPUP_TITTLE= "MEMBER LIST";
    public static string GUILD_NOTICE= "NOTICE";

    public static string GUILD_HOMETOWN_SLOGAN= "SLOGAN";

    public static string GUILD_SHOP = "GUILD SHOP";

    public static string GUILD_DONATION_POPUP_YOUR_COIN= "Your coin";
    public static string GUILD_SET_LEADER_POPUP_TITLE= "SET LEADER";
    public static string GUILD_SET_LEADER_POPUP_SET_LEADER= "Set Leader";
    public static string GUILD_INFO= "GUILD INFO";

    public static string STAR_CHEST = "STAR CHEST";
    public static string BATTLE_REWARD = "Battle Reward";

    public static string SKIP= "SKIP";

    /// <summary>
    /// There are two slots, minutes then seconds, in colour tags. string.Format with 3 and 7 gives
    /// ...[ff6600]3min 7sec[-]. The value 7 is not padded to 07 here.
    /// </summary>
    public static string PLAY_TIME= "[fff177]Play time:[-] [ff6600]{0}min {1}sec[-]";

    public static string TOWER= "Tower";
    public static string FLOOR= "Floor";
    public static string PLAYER_LEVEL= "Player Level";
    public static string KEYS= "Keys";

    public static string PLAYER_LEVEL_UP= "Player Level Up!";

    public static string FIGHT_RECAP= "FIGHT RECAP";
    public static string YOU_HAVE_PLUNDER= "You have plunder";
    public static string TIME= "Time";

    public static string WINNER= "WINNER";
    public static string LOSER= "LOSER";
    public static string REPLAY= "REPLAY";

    /// <summary>
    /// PROGRESS and BOSS_HP are literals. PROGRESS shares its text with SERIAL_MAINQUEST_PROGRESS.
    /// </summary>
    public static string PROGRESS= "Progress";
    public static string BOSS_HP= "Boss Hp";
    public static string GET= "GET";
    public static string CHAMPION_RANK_INITIAL_REWARDS= "Champion Rank Initial Rewards";

    /// <summary>
    /// The login error fields hold their own names as text until Update.
    /// </summary>
    public static string LOGIN_FACEBOOK_ERROR = "LOGIN_FACEBOOK_ERROR";
    public static string LOGIN_GOOGLE_ERROR = "LOGIN_GOOGLE_ERROR";

    public static string ALREADY_A_LOGGED_IN_ACCOUNT= "There is already a logged in account. Would you like to load the data?";

    public static string ACCOUNT= "ACCOUNT";
    public static string LOGIN_WITH_FACEBOOK= "Login with Facebook";
    public static string SIGN_IN_WITH_GOOGLE= "Sign in with google";

    public static string GAME_VERSION= "GAME VERSION";
    public static string LINK_YOU_GUEST_ACCOUNT= "LINK YOUR GUEST ACCOUNT WITH A SOCIAL NETWORK";
    public static string CONNECTED= "CONNECTED";

    public static string LV= "LV";
    public static string LOAD= "LOAD";
    public static string KEEP_CURRENT= "KEEP CURRENT";
    public static string LOADING_MAY_CAUSE_LOST_OF_CURRENT_GAME_DATA= "(Loading may cause the lost of current game data)";
    public static string YOU_HAVE_LOGGED_IN_WITH_THIS_ACCOUNT_BEFORE= "You have logged in with this account before. Continue with this account?";
    /// <summary>
    /// The sentence is a literal and is only replaced when Update reads
    /// LOADING_SAVED_DATA_FROM_YOUR_ACCOUNT_WILL_OVERWRITE.
    /// </summary>
    public static string LOADING_SAVED_DATA_FROM_YOUR_ACCOUNT_WILL_OVERWRITE= "Loading saved data from your account with overwrite the current one. Would you like to continue?";

    /// <summary>
    /// The coloured label is followed by two slots with a space between them. string.Format with a
    /// and b gives [FBF076]Current progress:[-] a b.
    /// </summary>
    public static string CURRENT_PROGRESS= "[FBF076]Current progress:[-] {0} {1}";

    public static string DOWN_RANK_POPUP_TITLE= "Unfortunately";
    public static string DOWN_RANK_TIP_1= "You have lost more than 50% of the battle in previous season";
    public static string DOWN_RANK_TIP_2= "You haven't participated the previous season";

    public static string SEASON_END_REWARD_POPUP_TIP1= "Previous seasonal Arena has ended! Your rank is:";
    
    public static string PERSONAL_SUMMARY = "PERSONAL SUMMARY";

    public static string GIFT = "Gift";

    /// <summary>
    /// There are three slots. string.Format with a, b and c gives Would you like to disassemble a
    /// to b x c.
    /// </summary>
    public static string DISASSEMBLE_CONFIRM_TIP1= "Would you like to disassemble {0} to {1} x {2}";

    public static string ADD_FRIEND= "ADD FRIEND";

    public static string HOT_TIME_EVENT= "HOT TIME EVENT";
    public static string HOT_TIME_EVENT_TIP1= "Hot time event is a specific period when you have";

    public static string SUMMON= "SUMMON";
    public static string HERO_SUMMON= "HERO SUMMON";
    public static string FORMATION_TITLE= "FORMATION";
    public static string HERO_SUMMON_TIP1 = "Collect enough scroll to summon the primal hero";
    
    public static string YOU_WILL_AUTOMATICALLY_JOIN_A_GUILD= "You will automatically join a Guild when the Guild Master accepts your request";

    /// <summary>
    /// These are lower-case literals. Update reads the keys
    /// CANNOT_BIND_TO_SOCIAL_ACCOUNT_HAS_GAME_INFO and ACCOUNT_BIND_TYPE_OF_SOCIAL_BEFORE, the
    /// field names, which are in upper case.
    /// </summary>
    public static string CANNOT_BIND_TO_SOCIAL_ACCOUNT_HAS_GAME_INFO = "cannot_bind_to_social_account_has_game_info";
    public static string ACCOUNT_BIND_TYPE_OF_SOCIAL_BEFORE = "account_bind_type_of_social_before";
    public static string USER_NOT_FOUND = "USER_NOT_FOUND";

    public static string BINDING_ACCOUNT_SUCCESS = "BINDING_ACCOUNT_SUCCESS";

    /// <summary>
    /// These hold their own names as text until Update reads the same keys.
    /// </summary>
    public static string CANT_EXIT_SCENARIO_IN_TUTORIAL = "CANT_EXIT_SCENARIO_IN_TUTORIAL";
    public static string NEED_CLEAR_MAP_WITH_3_STAR = "NEED_CLEAR_MAP_WITH_3_STAR";

    public static string ONLY_GUILD_MASTER_CAN_LEVEL_UP_GUILD = "Only Guild Master can level up the Guild";

    /// <summary>
    /// SELL_MULTI_HERO goes back to a lookup. It is separate from SELL_MULTI_EQUIPMENT near the
    /// top.
    /// </summary>
    public static string SELL_MULTI_HERO = Localization.Get("SELL_MULTI_HERO");
    
    public static string DEFENSE_SHOP= "DEFENSE SHOP";
    /// <summary>
    /// The two colour fields come from the table like any text. The key keeps the DEFNIED spelling
    /// of its field.
    /// </summary>
    public static string NOTIFY_SERVER_COLOR = Localization.Get("NOTIFY_SERVER_COLOR");
    public static string NOTIFY_USER_DEFNIED_COLOR= Localization.Get("NOTIFY_USER_DEFNIED_COLOR");
    public static string MAX_CLOVER_WARNING= Localization.Get("MAX_CLOVER_WARNING");
    public static string GUEST_LOGOUT_WARNING= Localization.Get("GUEST_LOGOUT_WARNING");
    public static string LOGIN_ERROR_TRY_AGAIN_ANOTHER_ACCOUNT = Localization.Get("LOGIN_ERROR_TRY_AGAIN_ANOTHER_ACCOUNT");


    /// <summary>
    /// string.Format with a time string gives Server Time: followed by that string.
    /// </summary>
    public static string SERVER_TIME_FORMAT = "Server Time: {0}";


    /// <summary>
    /// The three CONNECTION_LOST_ reasons hold their names as text until Update, and they are
    /// separate from CONNECTION_LOST.
    /// </summary>
    public static string CONNECTION_LOST_BAN= "CONNECTION_LOST_BAN";
    public static string CONNECTION_LOST_IDLE= "CONNECTION_LOST_IDLE";
    public static string CONNECTION_LOST_KICK= "CONNECTION_LOST_KICK";
    public static string ENHANCE_MAX_MATERIAL_NOTI = "ENHANCE_MAX_MATERIAL_NOTI";

    public static string LOAD_SCENE_NOT_REQUIRE_INTERNET = "LOAD_SCENE_NOT_REQUIRE_INTERNET";

    public static string LOAD_ASSETS_REQUIRE_INTERNET = "LOAD_ASSETS_REQUIRE_INTERNET";
    /// <summary>
    /// LOCK_HERO_NOTI is an English sentence, while HERO_IS_LOCKED just below holds its own name.
    /// They are two keys.
    /// </summary>
    public static string LOCK_HERO_NOTI = "Hero is locked and can not be sold or used as upgrade material";

    public static string HERO_IS_LOCKED = "HERO_IS_LOCKED";

    public static string DAILY_BOSS_NOT_ALLOWED = "DAILY_BOSS_NOT_ALLOWED";

    public static string MAP_STAGE_NAME = "MAP_STAGE_NAME";

    #region FREE GEM
    /// <summary>
    /// Regions only group lines and have no effect on initialisation or on Update.
    /// </summary>
    public static string FREE_GEM_TIP_1 = "FREE_GEM_TIP_1";
    public static string FREE_GEM_TIP_2 = "FREE_GEM_TIP_2";
    public static string FREE_GEM_TIP_3 = "FREE_GEM_TIP_3";
    #endregion
    #region MainTheme lock Force to need item require
    public static string MAIN_THEME_LOCK_TIP1 = "MAIN_THEME_LOCK_TIP1";
    public static string MAIN_THEME_LOCK_TIP2 = "MAIN_THEME_LOCK_TIP2";
    public static string MAIN_THEME_LOCK_TIP3 = "MAIN_THEME_LOCK_TIP3";
    #endregion
    #region Public static string
    public static string SERVER_FULL_WARNING = "SERVER_FULL_WARNING";
    #endregion
    #region HOPSCOTCHX
    /// <summary>
    /// HOPSCOTCHX_TITLE, HOPSCOTCHX_EVENT_NAME and MAIN_HOPSCOTCHX_EVENT_TITLE start with the same
    /// literal, but each has its own key.
    /// </summary>
    public static string HOPSCOTCHX_TITLE = "HOPSCOTCHX";
    /// <summary>
    /// {0} sits inside a colour tag. string.Format with 2 gives Get [ECD165]2 Roll chance[-] by:.
    /// </summary>
    public static string GET_ROLL_CHANCE_BY = "Get [ECD165]{0} Roll chance[-] by:";
    public static string HOPSCOTCHX_FINISH_DAILY_QUEST = "Finish Daily Quest: [ECD165]{0}[-]";
    public static string HOPSCOTCHX_CONSUME_SCENARIO_KEY = "Consume Scenario Keys : [ECD165]{0}[-]";
    public static string HOPSCOTCHX_EVENT_NAME = "HOPSCOTCHX";
    /// <summary>
    /// HOPSCOTCHX_REMAIN_DAY and HOPSCOTCHX_REMAIN_CHANCE each take one number in a colour tag.
    /// With 4, they give Remain Time: [ECD165]4[-] days and Remain : [ECD165]4[-] chances.
    /// </summary>
    public static string HOPSCOTCHX_REMAIN_DAY = "Remain Time: [ECD165]{0}[-] days";
    public static string COMPLETED = "COMPLETED";
    public static string HOPSCOTCHX_REMAIN_CHANCE = "Remain : [ECD165]{0}[-] chances";
    public static string HOPSCOTCHX_OUT_OF_CHANCE_TOOLTIP = "please purchase more gem or complete all daily quest";
    public static string ROLL = "ROLL";
    public static string HOPSCOTCHX_MAX_RESET_TOOLTIP = "Max reset";
    public static string GO_TO_EVENT = "GO TO EVENT";
    /// <summary>
    /// There are two slots inside bold and colour markup, and _2 adds a third joined by and. With
    /// 3, x and y, the second gives receive [b][FEFB07]3 Roll Chance[-][/b] for x and y, each
    /// wrapped in its own tags.
    /// </summary>
    public static string HOPSCOTCHX_RECEIVE_ROLL_CHANCE_NOTI = "Congratulation ! You have receive [b][FEFB07]{0} Roll Chance[-][/b] for [b][FEFB07]{1}[-][/b]";
    public static string HOPSCOTCHX_RECEIVE_ROLL_CHANCE_NOTI_2 = "Congratulation ! You have receive [b][FEFB07]{0} Roll Chance[-][/b] for [b][FEFB07]{1}[-][/b] and [b][FEFB07]{2}[-][/b]";
    public static string HOPSCOTCHX_RECEIVE_ROLL_CHANCE_DAILY_QUEST= "Completing all Daily Quest";
    public static string HOPSCOTCHX_RECEIVE_ROLL_CHANCE_CONSUME_KEY= "Consume scenario key";
    public static string MAIN_HOPSCOTCHX_EVENT_TITLE = "HOPSCOTCHX";
    public static string HOPSCOTCHX_RESET_WARNING = "HOPSCOTCHX_RESET_WARNING";
    #endregion
    #region Stat Detail
    public static string STAT_DETAIL = "STAT DETAIL";
    public static string STAT_BASIC_TITLE = "Basic";
    /// <summary>
    /// STAT_ADVANCE_TITLE starts as Attack, the same literal as STAT_ATTACK below. The fields are
    /// separate and read their own keys on Update.
    /// </summary>
    public static string STAT_ADVANCE_TITLE = "Attack";

    public static string STAT_ATTACK = "Attack";
    public static string STAT_DEFENSE = "Defense";
    public static string STAT_ATTACKSPD = "Attack Speed";
    public static string STAT_CRITRATE = "Critical Rate";
    public static string STAT_CRITDAMAGE = "Critical Damage";
    public static string STAT_IGNOREDEFENSE= "Ignore Defense";

    /// <summary>
    /// Both fields start as None and are refreshed under their own names.
    /// </summary>
    public static string PASSIVE_SKILL2_NAME_INVALID = "None"; 
    public static string PASSIVE_SKILL2_DESC_INVALID = "None"; 

    public static string HERO_INFO_TRANSCEND_BUTTON = "Transcend";
    public static string HERO_MAX_TRANSCEND_WARNING = "HERO_MAX_TRANSCEND_WARNING";
    public static string TRANSCEND_TIP1 = "+1 level for one of the following skill";
    public static string TRANSCEND = "Transcend";
    public static string TRANSCEND_BUTTON_MAX = "Max Transcend";

    /// <summary>
    /// TRANSCEND_ADD_MATERIAL_MAX_WARNING differs from TRANSCEND_POPUP_CLICK_TRANSCEND_MAX only by
    /// a trailing space, so an ordinal comparison of the two initial values returns false.
    /// </summary>
    public static string TRANSCEND_ADD_MATERIAL_MAX_WARNING = "Hero max transcend ";
    public static string TRANSCEND_POPUP_CLICK_TRANSCEND_MAX = "Hero max transcend";
    public static string TRANSCEND_NEED_MATERIAL_WARNING = "Need Material";

    public static string SKILL_UPGRADE = "SKILL UPGRADE";
    public static string SKILL_BONUS_UNLOCK = "Skill bonus unlock";
    public static string SELECT_MATERIAL_FOR_TRANSCEND = "SELECT MATERIAL FOR TRANSCEND";
    public static string FIND_SIMILAR_HERO_TO_TRANSCEND = "( Find similar hero of same or different star to transcend)";
    public static string HOW_TO_TRANSCEND = "HOW TO TRANSCEND";
    public static string OR = "OR";

    public static string SKILL_MAXED_1 = "1 skill maxed";
    public static string SKILL_MAXED_2 = "2 skill maxed";
    /// <summary>
    /// SKILL_MAXED_3 starts with a leading space that _1 and _2 lack.
    /// </summary>
    public static string SKILL_MAXED_3 = " 3 skill maxed";

    /// <summary>
    /// The numbering 1 to 3 is part of each tip's text, not derived from the field order.
    /// </summary>
    public static string TRANSCEND_HELP_TIP1 = "1. You can use similar hero of the same or different grade to transcend a hero";
    public static string TRANSCEND_HELP_TIP2 = "2. Transcend hero will have their skill level incrase and unlock skill bonus";
    public static string TRANSCEND_HELP_TIP3 = "3. When a hero maxed out a skill their avatar icon will change";
    #endregion

    #region Enhance
    public static string EQUIPMENT_BUTTON_ENHANCE_MAX= "MAX";
    /// <summary>
    /// EQUIPMENT_ENHANCE_ADD_MATERIAL_MAX repeats this text with one extra trailing space, as in
    /// the transcend pair above.
    /// </summary>
    public static string EQUIPMENT_ENHANCE_MAX_WARNING= "Equipment enhance max";
    public static string EQUIPMENT_ENHANCE_ADD_MATERIAL_MAX= "Equipment enhance max ";
    #endregion

    /// <summary>
    /// PTS is the last text field and is initialised after every other one, just before fieldInfos.
    /// </summary>
    public static string PTS = Localization.Get("PTS");
    /// <summary>
    /// This cache is filled by Init and read by Update, and it stays null until Init runs. Being
    /// private, it is not among the fields it holds, so Update never tries to store a string into
    /// it.
    /// </summary>
    private static FieldInfo[] fieldInfos = null;
    /// <summary>
    /// Rewrites every cached field with Localization.Get of its name, one lookup per public static
    /// field. For SHOP_MERCHANT it stores Localization.Get("SHOP_MERCHANT") rather than the
    /// MERCHANT entry, and for EXP it replaces the literal with Localization.Get("EXP"). Copies
    /// taken before the call keep their old text.
    /// </summary>
    public static void Update()
    {
        // Init must run first. While fieldInfos is still null, reading Length throws
        // NullReferenceException before any field changes. If a lookup throws partway, earlier
        // fields hold new text and later ones keep the old.
        for (int i = 0; i < fieldInfos.Length; i++)
        {
            // The target object is null because every field is static. The value must be
            // assignable to the field, so a non-string public static field, or a public const
            // (which GetFields also returns and which cannot be set), would make this call throw.
            fieldInfos[i].SetValue(null, Localization.Get(fieldInfos[i].Name));
        }
    }

    /// <summary>
    /// Collects the public static fields; calling it again replaces the array with a fresh one.
    /// Reflection does not guarantee field order, which does not matter because Update sets each
    /// field independently.
    /// </summary>
    public static void Init()
    {
        // Static | Public selects the public static fields declared on this type. The private
        // fieldInfos is excluded, and there are no instance fields to filter out.
        fieldInfos = typeof(LocalizationText).GetFields(BindingFlags.Static | BindingFlags.Public); 
    }
}
