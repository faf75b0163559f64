// The kinds of dungeon a DungeonInfo belongs to: the scenario's normal and elite maps, the guild's bosses,
// defense mode and the daily-boss challenges.
public enum DungeonMode
{
	NORMAL = 0,
	ELITE = 1,
	GUILD = 2,
	DEENSE = 3,
	BEAUTY_CHALLENGE = 4,
	GUARDIAN_CHALLENGE = 5,
	MARKSMAN_CHALLENGE = 6
}
