/// <summary>
/// Holds a reward item id together with its ChestRewardItemType, stored as the enum's int value.
/// </summary>
public class ChestItemInfo {

	//this is itemID
	public int itemId;

	public int chestRewardItemType;

	public ChestItemInfo(int itemId, ChestRewardItemType itemType)
	{
		this.itemId = itemId;
		this.chestRewardItemType = (int)itemType;
	}
}
