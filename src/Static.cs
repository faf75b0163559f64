/*
 * Holds game-wide constants: view multipliers, resource paths, product IDs, font and button names,
 * bracketed text tokens, guild flag defaults and reward type strings. It also has one method,
 * which picks a guild hall prefab path from a guild level. Everything is const apart from that
 * method, so values are compiled into the code that uses them.
 */
using UnityEngine;
using rot.main.guild;

/// <summary>
/// เก็บค่า Static ต่าง ๆ ของเกม
/// </summary>
public static class Static {
     //** Entity
    /// <summary>
    /// กำหนดค่าการแสดงผล Atk บน View เป็น unit ต่อ วินาที
    /// </summary>
    public const int ATK_SPD_VIEW_MUL = 10;
    /// <summary>
    /// Same multiplier of 10 as the attack-speed one above, but for movement speed.
    /// </summary>
    public const int MOV_SPD_VIEW_MUL = 10;
    public const string SCENARIO_KEY = "scenariokey";
    public const string MAP_1_SCENE_1_PATH = "MapModels/Map1/Prefabs/combined/map_1_scene_1";
   
    /// <summary>
    /// Numeric product IDs for the normal and elite scenario recharge products and the arena key.
    /// </summary>
    public const int NORMAL_SCENARIO_RECHARGE_PRODUCT_ID = 10080001;
    public const int ELITE_SCENARIO_RECHARGE_PRODUCT_ID = 10080002;
    public const int ARENA_KEY_PRODUCT = 10010005;

    /** Text */
    public const string FONT_ARIAL_NAME = "Arial";
    /// <summary>
    /// Font name strings, grouped as regular, "2", bold and dynamic variants of the Arial and
    /// HpFriz fonts.
    /// </summary>
    public const string FONT_ARIAL2_NAME = "Arial2";
    public const string FONT_ARIAL_BOLD2_NAME = "ArialBold2";
    public const string FONT_ARIAL_BOLD_NAME = "ArialBold";
    public const string FONT_HPFRIZ_NAME = "HpFrizHeavyFont";
    public const string FONT_HPFRIZ2_NAME = "HpFrizHeavyFont2";
    public const string FONT_ARIAL_DYNAMIC_NAME = "ArialDynamic";
    public const string FONT_ARIAL_BOLD_DYNAMIC_NAME = "ArialBoldDynamic";
    public const string FONT_HPFRIZ_DYNAMIC_NAME = "HpFrizHeavyDynamic";

    /** Button */
    public const string BUTTON_FIGHT = "button_fight";
    /// <summary>
    /// Sprite name for the disabled state of the fight button.
    /// </summary>
    public const string BUTTON_FIGHT_DISABLE = "button_fight_disable";

    /** Literal Variable String*/
    public const string STAT_HP = "[stat_hp]";
    /// <summary>
    /// The token text is "[stat_power]", not "[stat_atk]", so search for the token value rather
    /// than the constant name.
    /// </summary>
    public const string STAT_ATK = "[stat_power]";
    public const string STAT_DEF = "[stat_def]";
    public const string STAT_ATKSPD = "[stat_atkspd]";
    public const string STAT_CRITCHANCE = "[stat_critchance]";
    public const string STAT_CCRESIST = "[stat_ccresist]";
    public const string STAT_RESMELEE = "[stat_resmelee]";
    public const string STAT_RESRANGE = "[stat_resrange]";
    public const string STAT_SKILLMUL = "[stat_skillmulbonus]";
    public const string STAT_COOLDOWN = "[stat_cooldown]";
    public const string STAT_DURATION = "[stat_duration]";
    public const string STAT_CHANCE = "[stat_chance]";
    public const string STAT_COOKIE = "[stat_cookie]";
    /// <summary>
    /// Equipment placeholder tokens, in the same bracketed form as the stat tokens.
    /// </summary>
    public const string EQUIPMENT_GRADE = "[equipment_grade]";
    public const string EQUIPMENT_BONUS = "[equipment_bonus]";
    public const string EQUIPMENT_MAINNAME = "[equipment_mainName]";

	public const string GUILD_FLAG_2D_DIRECTORY = "GUITextures/GuildFlag/2D";
	/// <summary>
	/// Directory for 3D guild flag assets, matching the 2D directory above.
	/// </summary>
	public const string GUILD_FLAG_3d_DIRECTORY = "GUITextures/GuildFlag/3D";
	
	public const int GUILD_FLAG_ID_DEFAULT = 1;
	/// <summary>
	/// Default flag ID and color, using the guild flag color enum.
	/// </summary>
	public const GuildFlagColorType GUILD_FLAG_COLOR_DEFAULT = GuildFlagColorType.red;

	/// <summary>
	/// Levels 1, 2 and 3 map to their own hall prefab. Any other value, including 0, negatives and
	/// levels above 3, falls through to the level 3 path.
	/// </summary>
	public static string GetGuildHallPrefabPath(int guildLevel){
		switch(guildLevel){
		case 1:
			return GUILD_HALL_LEVEL_1;
		case 2:
			return GUILD_HALL_LEVEL_2;
		case 3:
			return GUILD_HALL_LEVEL_3;
		}
		return GUILD_HALL_LEVEL_3; // shouldn't come here anyway. just in case.
	}

	/// <summary>
	/// These paths are declared after the method that uses them, which is allowed for C# constants.
	/// </summary>
	public const string GUILD_HOME_TOWN_PATH = "MapModels/MapGuild/GuildHomeTown/Prefabs/guild_hometown";
	public const string GUILD_HALL_LEVEL_1 = "MapModels/MapGuild/GuildHomeTown/Prefabs/Building/Guild_Hall1";
	public const string GUILD_HALL_LEVEL_2 = "MapModels/MapGuild/GuildHomeTown/Prefabs/Building/Guild_Hall2";
	public const string GUILD_HALL_LEVEL_3 = "MapModels/MapGuild/GuildHomeTown/Prefabs/Building/Guild_Hall3";

	public const string SHOP_CRUSADE_SCROLL = "crusadescroll";

	public const string REWARD_HERO = "hero";
	public const string REWARD_EQUIPMENT = "equipment";
	public const string REWARD_GOLD = "gold";
	public const string REWARD_GEM = "gem";
	public const string REWARD_SCROLL = "scroll";
	/// <summary>
	/// The string value is "randomcoupon".
	/// </summary>
	public const string REWARD_RAMDOM_COUPON = "randomcoupon";
	/// <summary>
	/// Unlike the entries above, this constant has no REWARD_ prefix. Its value is
	/// "randomequipment".
	/// </summary>
	public const string RANDOM_EQUIPMENT = "randomequipment";

	/// <summary>
	/// Path to the upgrade sound effect for the UI.
	/// </summary>
	public const string UISFX_UPGRADE = "Sounds/UISfx/sfx_ui_upgrade";
}
