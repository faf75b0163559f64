/*
 * Purpose codes with explicit values: scenarios 1 to 3, mining 200 to 203 and daily bosses 400 to
 * 402. Arena, crusade, defense and guild modes each get a single code, and INVALID is -1 while
 * UNDEFINED is 0.
 */
namespace rot.sea.base_logic.collect
{
    public enum Purpose
    {
        INVALID = -1,
        UNDEFINED = 0,

        SCENARIO_1 = 1,
        SCENARIO_2 = 2,
        SCENARIO_3 = 3,
        ARENA_ATTACK = 700,
        ARENA_DEFENSE = 101,
        MINING_1 = 200,
        MINING_2 = 201,
        MINING_3 = 202,
        MINING_4 = 203,
        CRUSADE = 300,
        DAILY_BOSS_GUARDIAN = 400,
        DAILY_BOSS_MARKSMAN = 401,
        DAILY_BOSS_BEAUTY = 402,
        DEFENSE_MODE = 500,
        GUILD_BOSS = 600,
        /// <summary>
        /// ALL and CLONE sit apart from every other code, at -100 and 99999.
        /// </summary>
        ALL = -100,
        CLONE = 99999
    }
}
