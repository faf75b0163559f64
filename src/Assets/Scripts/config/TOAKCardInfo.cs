namespace rot.config
{
	// A two of a kind card: the reward a matched pair of it gives.
	public class TOAKCardInfo
	{
		public int id;
		public int rewardId;
	}
}
