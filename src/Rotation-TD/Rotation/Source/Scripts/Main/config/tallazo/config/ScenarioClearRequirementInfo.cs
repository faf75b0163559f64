// What a scenario clear event reward asks: the dungeon to clear.
public class ScenarioClearRequirementInfo
{
	public int id;
	public int dungeonIdToClear;
}
