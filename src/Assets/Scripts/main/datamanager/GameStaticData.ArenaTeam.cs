// GameStaticData: which arena team (attack or defense) the arena screens edit.
public partial class GameStaticData
{
	public ArenaTeamType arenaTeamType;
}
