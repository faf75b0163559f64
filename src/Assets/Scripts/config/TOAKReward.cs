using rot.net.model;

namespace rot.config
{
	// A two of a kind reward as the popup lists it: the item, and the flip that matched it (-1 while unmatched).
	public class TOAKReward
	{
		public int id;
		public int flippedId = -1;
		public ItemInfo reward;
	}
}
