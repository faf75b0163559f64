// One reward of the scenario clear event: the requirement (dungeon to clear) and its reward group.
public class ScenarioClearInfo
{
	public int id;
	public int requirementId;
	public int rewardSpecsGroupId;
}
