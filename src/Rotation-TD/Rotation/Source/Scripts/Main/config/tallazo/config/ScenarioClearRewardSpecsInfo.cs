// One item of a scenario clear reward group: an ItemInfo type name, config id and quantity.
public class ScenarioClearRewardSpecsInfo
{
	public int id;
	public int groupId;
	public string type = string.Empty;
	public int configId;
	public int quantity;
}
