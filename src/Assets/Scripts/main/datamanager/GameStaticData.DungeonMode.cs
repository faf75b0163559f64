// GameStaticData: the mode of the scenario the world map shows and starts.
public partial class GameStaticData
{
	public DungeonMode dungeonMode = DungeonMode.NORMAL;
}
