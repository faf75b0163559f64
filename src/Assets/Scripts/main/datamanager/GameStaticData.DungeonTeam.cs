// GameStaticData: the team of the dungeon battle in progress.
public partial class GameStaticData
{
	public DungeonTeamDataManager dungeonTeamDataManager;
}
