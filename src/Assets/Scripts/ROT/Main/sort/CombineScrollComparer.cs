// Combine scrolls: the ones that can summon now first, then the most held, then by id.
public class CombineScrollComparer : CollectDataComparer
{
	protected override int onCompare(ICollectData x, ICollectData y)
	{
		CombineScrollCollectData a = x as CombineScrollCollectData;
		CombineScrollCollectData b = y as CombineScrollCollectData;
		int c = InventoryTools.ScrollAvailableSummon(b).CompareTo(InventoryTools.ScrollAvailableSummon(a));
		if (c == 0)
		{
			c = b.quantity.CompareTo(a.quantity);
		}
		return c != 0 ? c : a.ID.CompareTo(b.ID);
	}
}
