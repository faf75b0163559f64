// What clearing a dungeon the first time gives: an ItemInfo type name ("Gold", "Gem", "RandomCoupon", "Hero",
// "Equipment" ...), its config id and quantity.
public class DungeonCompletionRewardInfo
{
	public int id;
	public int dungeonId;
	public string type = string.Empty;
	public int configId;
	public int quantity;
}
