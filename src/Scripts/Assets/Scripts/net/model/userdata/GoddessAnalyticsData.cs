namespace rot.net
{
	// The goddess (release new heroes) exchanges counted for analytics.
	public class GoddessAnalyticsData
	{
		public int exchangeCount;
	}
}
