using rot.net.model.send;

namespace rot.command
{
	// The store product to buy and the screen the purchase starts from.
	public class BuyIAPParameter
	{
		public string sku;
		public IapActionSource source;

		public BuyIAPParameter(string sku, IapActionSource source)
		{
			this.sku = sku;
			this.source = source;
		}
	}
}
