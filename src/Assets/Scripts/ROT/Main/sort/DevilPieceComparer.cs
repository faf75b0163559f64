// The devil pieces (tower shards) in the order of their ids, the tower's order.
public class DevilPieceComparer : CollectDataComparer
{
	protected override int onCompare(ICollectData x, ICollectData y)
	{
		int c = x.ID.CompareTo(y.ID);
		return c != 0 ? c : x.collectID.CompareTo(y.collectID);
	}
}
