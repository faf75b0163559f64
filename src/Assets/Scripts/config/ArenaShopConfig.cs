/*
 * Builds the list of arena shop products a player may see. Each entry in arenaProducts is kept
 * only if its Enable flag is set and, for scroll or hero products, the hero config marks its group
 * or hero visible. The kept products are then sorted with ShopItemProductInfoComparer.
 */
using System;
using System.Collections.Generic;
using nFury.Utils.Core;

namespace rot.config
{
	public class ArenaShopConfig
	{
		public Dictionary<string, ShopItemProductInfo> arenaProducts = new Dictionary<string, ShopItemProductInfo>();
		
		public ArenaShopConfig ()
		{
		}
		
		public ShopItemProductInfo[] GetArenaProducts()
		{
			List<ShopItemProductInfo> result = new List<ShopItemProductInfo>();
			HeroConfig heroCfg = Service.Get<ConfigManager>().GetHeroConfig();
			
			foreach (KeyValuePair<string, ShopItemProductInfo> pair in arenaProducts) {
				bool visible = true;
				string pGroup = Service.Get<ConfigManager>().GetShopConfig().GetProductTypeByName(pair.Value.type).group;
				// Group names are compared lower-cased, and products in any other group skip the
				// hero checks and depend only on Enable.
				switch (pGroup.ToLower()) {
					case "scroll":
						// check if this product's hero group is visible or not
						if (!heroCfg.IsVisibleGroup(pair.Value.configId)) {
							visible = false;
						}
						break;
					case "hero":
						// check if this hero is visible or not
						HeroAdvanceStats heroItemInfo = heroCfg.FindHeroAdvanceStats(pair.Value.configId);
						if (!heroItemInfo.IsVisible()) {
							visible = false;
						}
						break;
				}
				if(!pair.Value.Enable) {
					visible = false;
				}
				
				if (visible) {
					result.Add(pair.Value);
				}
			}
			
			result.Sort(new ShopItemProductInfoComparer());
			return result.ToArray();
		}
	}
}
