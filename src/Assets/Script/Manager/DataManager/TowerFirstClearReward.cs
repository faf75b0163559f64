using rot.net.model;

// The reward a tower floor gives the first time it is cleared, as the result screen shows it.
public class TowerFirstClearReward
{
	public ItemInfo item;

	public TowerFirstClearReward(ItemInfo item)
	{
		this.item = item;
	}
}
