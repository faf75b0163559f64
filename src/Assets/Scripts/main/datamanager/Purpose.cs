// The team slots a player keeps: one per game mode (the server sends a team's purpose with it).
public enum Purpose
{
	UNDEFINED = -2,
	INVALID = -1,
	SCENARIO_1 = 0,
	SCENARIO_2 = 1,
	SCENARIO_3 = 2,
	ARENA_ATTACK = 3,
	ARENA_DEFENSE = 4,
	CRUSADE = 5,
	MINING_1 = 6,
	MINING_2 = 7,
	MINING_3 = 8,
	MINING_4 = 9,
	MINING_ARENA = 10,
	DAILY_BOSS_GUARDIAN = 11,
	DAILY_BOSS_MARKSMAN = 12,
	DAILY_BOSS_BEAUTY = 13,
	DEFENSE_MODE = 14,
	GUILD_BOSS = 15,
	CLONE = 16,
	ALL = 99
}
