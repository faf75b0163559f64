using System.Collections.Generic;
using System.Linq;

namespace rot.config
{
	// The guild shop's products (Config/ShopGuildConfig), keyed by product id; purchasedCount is filled from the user's shop data.
	public class ShopGuildConfig
	{
		public Dictionary<string, ShopItemProductInfo> guildProducts = new Dictionary<string, ShopItemProductInfo>();

		public ShopItemProductInfo[] GetGuildProducts()
		{
			return guildProducts.Values.OrderBy(p => p, new ShopItemProductInfoComparer()).ToArray();
		}
	}
}
