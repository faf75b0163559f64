namespace rot.net
{
	// A monthly gem pack the player bought, as the premium shop data sends it: the product and the last day
	// (counted from the purchase) whose daily gems were received.
	public class BoughtMonthlyGem
	{
		public int productId;
		public int LastDayReceiveSinceBought;

		public BoughtMonthlyGem()
		{
		}
	}
}
