// The battle mode a TeamView picks its teams for.
public enum TeamViewType
{
	SCENARIO,
	DEFENSE_MODE,
	GUILD_BOSS,
	DAILY_BOSS
}
