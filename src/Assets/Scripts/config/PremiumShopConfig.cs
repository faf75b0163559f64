/*
 * Holds premium products and their reward values, and answers lookups by id, SKU and product type.
 * The list queries keep only products whose availability is exactly "Enabled" and sort them by
 * ascending real-money price through PremiumProductComparer. The single-item lookups return null
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using nFury.Utils.Core;

namespace rot.config
{
	public class PremiumShopConfig
	{
		public Dictionary<string, PremiumProductInfo> premiumProducts = new Dictionary<string, PremiumProductInfo>();
		public Dictionary<string, PremiumProductValueInfo> productValues = new Dictionary<string, PremiumProductValueInfo>();
		
		public PremiumShopConfig ()
		{
		}
		
		public List<PremiumProductInfo> GetEnabledProducts()
		{
			List<PremiumProductInfo> result = new List<PremiumProductInfo>();
			
			foreach (PremiumProductInfo product in premiumProducts.Values) {
				// Equals is case-sensitive, so an availability of "enabled" would be left out.
				if (product.availability.Equals(PremiumProductInfo.ENABLED)) {
					result.Add(product);
				}
			}
			
			result.Sort(new PremiumProductComparer());
			return result;
		}
		
		public List<PremiumProductInfo> GetInstantGemProducts()
		{
			return GetProductsByType(PremiumProductInfo.INSTANT_GEM);
		}
		
		public List<PremiumProductInfo> GetMonthlyGemProducts()
		{
			return GetProductsByType(PremiumProductInfo.MONTHLY_GEM);
		}
		
		public PremiumProductInfo GetNormalMonthlyPackageProductInfo() {
			return GetPremiumProductInfoById(PremiumProductInfo.NORMAL_MONTHLY_PACKAGE_ID);
		}
		
		public PremiumProductInfo GetPremiumMonthlyPackageProductInfo() {
			return GetPremiumProductInfoById(PremiumProductInfo.PREMIUM_MONTHLY_PACKAGE_ID);
		}
		
		public PremiumProductValueInfo GetValueByProductId(int id) {
			PremiumProductValueInfo result = null;
			// The int id is turned into a string key, so 10090010 looks up "10090010", and a
			// missing key leaves result null.
			productValues.TryGetValue(id.ToString(), out result);
			return result;
		}
		
		public PremiumProductInfo GetPremiumProductInfoById(int id) {
			PremiumProductInfo result = null;
			premiumProducts.TryGetValue(id.ToString(), out result);
			return result;
		}
		
		public PremiumProductInfo GetPremiumProductInfoBySku(string sku) {
			// Linear scan in which the first SKU match in dictionary enumeration order wins, so a
			// repeated SKU hides the later entries.
			foreach (PremiumProductInfo info in premiumProducts.Values) {
				if (info.sku.Equals(sku)) {
					return info;
				}
			}
			return null;
		}
		
		private List<PremiumProductInfo> GetProductsByType(string type)
		{
			List<PremiumProductInfo> result = new List<PremiumProductInfo>();
			
			foreach (PremiumProductInfo product in premiumProducts.Values) {
				// Filters on both type and availability, so GetInstantGemProducts and
				// GetMonthlyGemProducts never return products marked other than ENABLED.
				if (product.type.Equals(type) && product.availability.Equals(PremiumProductInfo.ENABLED)) {
					result.Add(product);
				}
			}
			
			result.Sort(new PremiumProductComparer());
			return result;
		}
	}

	/// <summary>
	/// Product row held in premiumProducts. Its type is compared with INSTANT_GEM or MONTHLY_GEM
	/// and its availability with ENABLED.
	/// </summary>
	public class PremiumProductInfo
	{
		public const string INSTANT_GEM = "InstantGem";
		public const string MONTHLY_GEM = "MonthlyGem";
		public const string DISABLED = "Disabled";
		public const string ENABLED = "Enabled";
		public const int NORMAL_MONTHLY_PACKAGE_ID = 10090010;
		public const int PREMIUM_MONTHLY_PACKAGE_ID = 10090011;
		public const int BASIC_PACK = 10090012;
		public const int STANDARD_PACK = 10090013;
		public const int ADVANCED_PACK = 10090014;

		#region data structure
		public PremiumProductInfo()
		{
		}
		
		public int id {get;set;}
		public bool eventBased {get;set;}
		public string type {get;set;}
		public string availability {get;set;}
		public string name {get;set;}
		public string sku {get;set;}
		public double realMoney {get;set;}
		public string priceLocalizationKey {get;set;}
		#endregion data structure
	}
	
	/// <summary>
	/// Reward values for a product, read from productValues by GetValueByProductId using the int id
	/// as a string key.
	/// </summary>
	public class PremiumProductValueInfo
	{
		#region data structure
		public PremiumProductValueInfo()
		{
		}

		public int id {get;set;}
		public int instantGem {get;set;}
		public int instantGemBonus {get;set;}
		public int dailyGem {get;set;}
		public int vipPoint {get;set;}
		public int vipPointBonus {get;set;}
		public int secondVipPoint {get;set;}
		public int secondVipPointBonus {get;set;}
		public int duration {get;set;}
		public int randomCouponId {get;set;}
		public int randomCouponId2 {get;set;}
		public int gold {get;set;}
		public int scenarioKey {get;set;}
		public int heroConfigId {get;set;}
		public int equipmentConfigId {get;set;}

		#endregion data structure
	}
	#region Member Comparer
	public class PremiumProductComparer : IComparer<PremiumProductInfo>
	{
		public PremiumProductComparer() {}
		
		/// <summary>
		/// Sorts ascending by realMoney, so prices 4.99, 0.99, 9.99 come out as 0.99, 4.99, 9.99.
		/// List.Sort is not stable, so products with equal prices may swap places.
		/// </summary>
		public int Compare(PremiumProductInfo a, PremiumProductInfo b)   
		{		
			return a.realMoney.CompareTo(b.realMoney);
		}
	}
	#endregion Member Comparer
}
