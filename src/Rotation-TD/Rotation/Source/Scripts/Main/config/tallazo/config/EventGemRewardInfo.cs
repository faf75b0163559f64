// One reward of a gem accumulation step (its group): an ItemInfo type name, config id and quantity.
public class EventGemRewardInfo
{
	public int id;
	public int groupId;
	public string type = string.Empty;
	public int configId;
	public int quantity;
}
