/*
 * Stores the new-hero release shop's material products in a string-keyed dictionary. Each product
 * carries its availability, event link, per-currency prices and purchase limits as plain
 * properties. There are no lookup helpers, so callers read the dictionary directly.
 */
using System.Collections.Generic;

namespace rot.main.releaseNewHero
{
	public class ShopReleaseNewHeroesConfig
	{
		public Dictionary<string, ShopReleaseNewHeroMaterialProduct> materialProducts = new Dictionary<string, ShopReleaseNewHeroMaterialProduct>();

		public ShopReleaseNewHeroesConfig ()
		{
		}
	}

	public class ShopReleaseNewHeroMaterialProduct
	{
		public ShopReleaseNewHeroMaterialProduct (){}

		public int id {get; set;}
		public string type {get; set;}
		public bool eventBased {get; set;}
		public int eventConfigId {get; set;}
		public int configId {get; set;}
		public string availability {get; set;}
		public int quantity {get; set;}
		public int gold {get; set;}
		public int gem {get; set;}
		public int clover {get; set;}
		public int gp {get; set;}
		public int incrementalPrice {get; set;}
		public int maxPurchase {get; set;}
		public int purchaseReset {get; set;}
	}
}
