/*
 * Holds chest shop products and the gold, premium and VIP chest contents, and splits the VIP hero
 * entries into hot and not-hot sets on first request. The split is built once and cached, so
 * vipChestItems must be filled before either getter runs.
 */
using System.Collections.Generic;
using nFury.Utils.Core;

namespace rot.config
{
	public class ChestShopConfig
	{
		public Dictionary<string, ShopItemProductInfo> chestProducts = new Dictionary<string, ShopItemProductInfo>();
		public Dictionary<string, ChestItemConfigInfo> goldChestItems = new Dictionary<string, ChestItemConfigInfo>();
		public Dictionary<string, ChestItemConfigInfo> premiumChestItems = new Dictionary<string, ChestItemConfigInfo>();
		public Dictionary<string, ChestItemConfigInfo> vipChestItems = new Dictionary<string, ChestItemConfigInfo>();
		
		private Dictionary<string, ChestItemConfigInfo> hotHeroes;
		private Dictionary<string, ChestItemConfigInfo> notHotHeroes;
		
		public ChestShopConfig()
		{
		}
		
		public ShopItemProductInfo GetChestShopProductInfo(int id)
		{
			ShopItemProductInfo info;
			// TryGetValue leaves info null when the id has no entry, so callers get null rather
			// than an exception.
			chestProducts.TryGetValue(id.ToString(), out info);
			return info;
		}
		
		public Dictionary<string, ChestItemConfigInfo> GetHotHeroes()
		{
			// Both getters share SetupHotHeroList, which fills both dictionaries at once.
			if(hotHeroes == null)
			{
				SetupHotHeroList();
			}
			return hotHeroes;
		}
				
		public Dictionary<string, ChestItemConfigInfo> GetNotHotHeroes()
		{
			if(notHotHeroes == null)
			{
				SetupHotHeroList();
			}
			return notHotHeroes;
		}
		
		private void SetupHotHeroList()
		{
			hotHeroes = new Dictionary<string, ChestItemConfigInfo>();
			notHotHeroes = new Dictionary<string, ChestItemConfigInfo>();
			
			foreach (ChestItemConfigInfo item in vipChestItems.Values) {
				// Only entries whose type is exactly "Hero" are split, and a rate of 1 or less
				// counts as hot: rate 1 goes to hotHeroes and rate 5 to notHotHeroes. A repeated
				// configId makes Add throw.
				if(item.type == "Hero")
				{
					if(item.rate <= 1)
					{
						hotHeroes.Add(item.configId.ToString(), item);
					}
					else
					{	
						notHotHeroes.Add(item.configId.ToString(), item);					
					}
				}
			}
		}
	}
	
	public class ChestItemConfigInfo
	{
		public ChestItemConfigInfo()
		{
		}
		
		public int configId {get;set;}
		public string type {get;set;}
		public int star {get;set;}
		public int rate {get;set;}
	}
}
