namespace rot.main.signals
{
	// A completed store purchase for the install tracker: the product and its price in real money.
	public class TrackIapWithAppsflyerParameter
	{
		public string sku;
		public double revenue;

		public TrackIapWithAppsflyerParameter(string sku, double revenue)
		{
			this.sku = sku;
			this.revenue = revenue;
		}
	}
}
